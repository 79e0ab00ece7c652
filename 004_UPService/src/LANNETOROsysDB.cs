/*
 * Gives typed access to the company table of the system database and lookups in its login table.
 * Each adapter runs its SQL over the Connection it is given, and scalar calls open and close that
 * connection around themselves when it was closed.
 */
using System.Data;

namespace UPService
{
    /// <summary>
    /// Tables of the system database (db/sys.sql): the companies with their databases, and the
    /// logins that UP_OnLine replaces by a defined login.
    /// </summary>
    public partial class LANNETOROsysDB : DataSet
    {
        public class MSD_CompaniesDataTable : TypedDataTable<MSD_CompaniesRow>
        {
            /// <summary>
            /// Columns are read as pairs of name and type, so each name must stay directly before
            /// its type.
            /// </summary>
            public MSD_CompaniesDataTable() : base("MSD_Companies", "Company", typeof(string), "DBServer", typeof(string), "DBName", typeof(string),
                "DBLogin", typeof(string), "DBPassword", typeof(string), "DBTimeout", typeof(int)) { }
        }

        public class MSD_CompaniesRow : TypedDataRow
        {
            internal MSD_CompaniesRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// Each getter throws StrongTypingException on a NULL value; for the three columns that
            /// have an Is...Null method, call that method first.
            /// </summary>
            public string Company { get { return Get<string>("Company"); } }
            public string DBServer { get { return Get<string>("DBServer"); } }
            public string DBName { get { return Get<string>("DBName"); } }
            public string DBLogin { get { return Get<string>("DBLogin"); } }
            public string DBPassword { get { return Get<string>("DBPassword"); } }
            public int DBTimeout { get { return Get<int>("DBTimeout"); } }
            public bool IsDBLoginNull() { return IsNull("DBLogin"); }
            public bool IsDBPasswordNull() { return IsNull("DBPassword"); }
            public bool IsDBTimeoutNull() { return IsNull("DBTimeout"); }
        }
    }
}

namespace UPService.LANNETOROsysDBTableAdapters
{
    public class MSD_CompaniesTableAdapter : TableAdapter
    {
        public LANNETOROsysDB.MSD_CompaniesDataTable GetData()
        {
            return Fill(new LANNETOROsysDB.MSD_CompaniesDataTable(), "SELECT * FROM \"MSD_Companies\" ORDER BY \"Company\"");
        }

        public object GetDB(string Company)
        {
            // Returns null when no company matches or DBName is NULL, otherwise the value
            // unconverted.
            return Scalar("SELECT \"DBName\" FROM \"MSD_Companies\" WHERE \"Company\" = @Company", "Company", Company);
        }
    }

    public class MSD_LoginsTableAdapter : TableAdapter
    {
        public string GetDefinedLogin(string Login)
        {
            // Null when no row matches or DefinedLogin is NULL; a null Login is sent as NULL and
            // so matches no row.
            return (string)Scalar("SELECT \"DefinedLogin\" FROM \"MSD_Logins\" WHERE \"Login\" = @Login", "Login", Login);
        }
    }
}
