using System;
using System.Data;

namespace WinLohnBrowser
{
    /// <summary>
    /// The program parameters of the tenant (pl_param.dat), by id: wage-type lists and salary
    /// field codes of the ELM declaration.
    /// </summary>
    public class PR
    {
        private DataForm frm_Param = new DataForm();

        public PR(DBclass DB)
        {
            DB.InitCtreeTable(frm_Param, "pl_param.dat", typeof(CTStruct.PARAMRECSTRU), FileDesc.EVariableRecType.None, 8000);
        }

        /// <summary>
        /// The parameter text, or def when the parameter is not set.
        /// </summary>
        public string getValue(string id, string def)
        {
            int key;
            if (!int.TryParse(id, out key)) return def;
            DataRow[] rows = frm_Param.m_dt.Select("key = " + key);
            return rows.Length > 0 ? rows[0]["wert"].ToString() : def;
        }

        /// <summary>
        /// The parameter as a number, 0 when it is not set or no number.
        /// </summary>
        public int getIntValue(string id)
        {
            int value;
            int.TryParse(getValue(id, "0"), out value);
            return value;
        }
    }
}
