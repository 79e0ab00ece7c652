using System.Data;

namespace WinLohnBrowser
{
    /// <summary>
    /// One data file loaded by DBclass.InitCtreeTable: column 0 is the row index, then one column
    /// per record field, then "_Variable Data_" for files with a variable text part.
    /// </summary>
    public class DataForm
    {
        public DataTable m_dt = new DataTable();
    }

    public static class FileDesc
    {
        /// <summary>
        /// What the variable part of a record holds: nothing, or a text up to the first chr0.
        /// </summary>
        public enum EVariableRecType
        {
            None = 0,
            String = 1
        }
    }
}
