/*
 * Declares typed tables for three tables of a company database, with one adapter per table that
 * fills a new table with the rows matching its parameters. Rows are built through TypedDataTable,
 * and each adapter uses its own Connection property. When nothing matches, Fill leaves Count at 0
 * rather than throwing, so callers test Count before indexing row 0.
 */
using System.Data;

namespace UPService
{
    /// <summary>
    /// Tables of a company database that the UP_OnLine gate reads (db/company.sql).
    /// </summary>
    public partial class M4GOUPService : DataSet
    {
        public class TB_DBMarkDataTable : TypedDataTable<TB_DBMarkRow>
        {
            public TB_DBMarkDataTable() : base("TB_DBMark", "DBRelease", typeof(int), "Status", typeof(string)) { }
        }

        public class TB_DBMarkRow : TypedDataRow
        {
            internal TB_DBMarkRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// Both getters throw StrongTypingException when the column is NULL, and this row
            /// offers no null checks for them.
            /// </summary>
            public int DBRelease { get { return Get<int>("DBRelease"); } }
            public string Status { get { return Get<string>("Status"); } }
        }

        public class RM_WorkersDataTable : TypedDataTable<RM_WorkersRow>
        {
            public RM_WorkersDataTable() : base("RM_Workers", "WorkerID", typeof(int), "Branch", typeof(string), "Login", typeof(string), "EMail", typeof(string)) { }
        }

        public class RM_WorkersRow : TypedDataRow
        {
            internal RM_WorkersRow(DataRowBuilder rb) : base(rb) { }
            public int WorkerID { get { return Get<int>("WorkerID"); } }
            public string Branch { get { return Get<string>("Branch"); } }
            public string EMail { get { return Get<string>("EMail"); } }
            /// <summary>
            /// Only EMail has a null check; WorkerID and Branch throw on NULL.
            /// </summary>
            public bool IsEMailNull() { return IsNull("EMail"); }
        }

        public class K2_Parameters_UP_OnLineDataTable : TypedDataTable<K2_Parameters_UP_OnLineRow>
        {
            /// <summary>
            /// WorkerID is an int, matching the int parameter of GetParameters.
            /// </summary>
            public K2_Parameters_UP_OnLineDataTable() : base("K2_Parameters_UP_OnLine", "Branch", typeof(string), "WorkerID", typeof(int),
                "ImportOnService", typeof(string), "ExportOnService", typeof(string), "ObjectOnService", typeof(string),
                "ShellOnService", typeof(string), "SQLOnService", typeof(string), "NotifySuccess", typeof(string), "NotifyFailure", typeof(string)) { }
        }

        public class K2_Parameters_UP_OnLineRow : TypedDataRow
        {
            internal K2_Parameters_UP_OnLineRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// Each of these seven getters throws on NULL, so call its Is...Null method first.
            /// </summary>
            public string ImportOnService { get { return Get<string>("ImportOnService"); } }
            public string ExportOnService { get { return Get<string>("ExportOnService"); } }
            public string ObjectOnService { get { return Get<string>("ObjectOnService"); } }
            public string ShellOnService { get { return Get<string>("ShellOnService"); } }
            public string SQLOnService { get { return Get<string>("SQLOnService"); } }
            public string NotifySuccess { get { return Get<string>("NotifySuccess"); } }
            public string NotifyFailure { get { return Get<string>("NotifyFailure"); } }
            public bool IsImportOnServiceNull() { return IsNull("ImportOnService"); }
            public bool IsExportOnServiceNull() { return IsNull("ExportOnService"); }
            public bool IsObjectOnServiceNull() { return IsNull("ObjectOnService"); }
            public bool IsShellOnServiceNull() { return IsNull("ShellOnService"); }
            public bool IsSQLOnServiceNull() { return IsNull("SQLOnService"); }
            public bool IsNotifySuccessNull() { return IsNull("NotifySuccess"); }
            public bool IsNotifyFailureNull() { return IsNull("NotifyFailure"); }
        }
    }
}

namespace UPService.M4GOUPServiceTableAdapters
{
    public class TB_DBMarkTableAdapter : TableAdapter
    {
        public M4GOUPService.TB_DBMarkDataTable GetData(string Application, string Module)
        {
            // Both filters must match. A null argument is sent as NULL, and a comparison with NULL
            // is never true in SQL, so the table comes back empty.
            return Fill(new M4GOUPService.TB_DBMarkDataTable(),
                "SELECT \"DBRelease\", \"Status\" FROM \"TB_DBMark\" WHERE \"Application\" = @Application AND \"Module\" = @Module",
                "Application", Application, "Module", Module);
        }
    }

    public class RM_WorkersTableAdapter : TableAdapter
    {
        public M4GOUPService.RM_WorkersDataTable GetData(string Login)
        {
            // One login can match more than one worker. Every match becomes a row, in no set
            // order, since the query has no ORDER BY.
            return Fill(new M4GOUPService.RM_WorkersDataTable(),
                "SELECT \"WorkerID\", \"Branch\", \"Login\", \"EMail\" FROM \"RM_Workers\" WHERE \"Login\" = @Login",
                "Login", Login);
        }
    }

    public class K2_Parameters_UP_OnLineTableAdapter : TableAdapter
    {
        public M4GOUPService.K2_Parameters_UP_OnLineDataTable GetParameters(string Branch, int WorkerID)
        {
            // SELECT * brings every column of the table. Fill puts values into the declared
            // columns by name, and by the data adapter's default it adds any further column to the
            // table.
            return Fill(new M4GOUPService.K2_Parameters_UP_OnLineDataTable(),
                "SELECT * FROM \"K2_Parameters_UP_OnLine\" WHERE \"Branch\" = @Branch AND \"WorkerID\" = @WorkerID",
                "Branch", Branch, "WorkerID", WorkerID);
        }
    }
}
