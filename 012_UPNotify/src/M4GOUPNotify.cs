/*
 * Reads the notifications that have not been sent yet, with the request each one refers to, and
 * marks them sent, in a PostgreSQL database (double-quoted identifiers, localtimestamp, interval
 * and :: casts). The table type fixes 22 column names and types, and the row type reads them back
 * by name. GetPending fills such a table from a LEFT JOIN of UP_OnLine_Notify with
 * UP_OnLine_Requests. A caller reads GetPending and then calls SetSent for each row it is done
 * with, which keeps that row out of later GetPending results. The requests adapter purges old
 * failed and done requests, which can leave notifications whose request is gone.
 */
using System;
using System.Data;
using UPService;

namespace UPNotify
{
    /// <summary>
    /// The notifications of a company database (004_UPService/db/company.sql) with the request
    /// each one tells of. Request fields that are not set come back as "", 0 or DateTime.MinValue.
    /// </summary>
    public partial class M4GOUPNotify : DataSet
    {
        public class UP_OnLine_NotifyDataTable : TypedDataTable<UP_OnLine_NotifyRow>
        {
            /// <summary>
            /// Name and type pairs in the same order as the columns GetPending selects; each name
            /// must match the alias in that query and the string that the matching getter below
            /// passes to Get.
            /// </summary>
            public UP_OnLine_NotifyDataTable() : base("UP_OnLine_Notify", "NotifyGUID", typeof(string), "NotifyType", typeof(int),
                "NotifyUser", typeof(string), "NotifyDate", typeof(DateTime), "RequestGUID", typeof(string), "RequestUser", typeof(string),
                "RequestDate", typeof(DateTime), "RequestDescription", typeof(string), "RunAtDate", typeof(DateTime), "Task", typeof(string),
                "TaskDescription", typeof(string), "TaskStep", typeof(int), "ResponseDate", typeof(DateTime), "ResponseEndDate", typeof(DateTime),
                "RecordCount", typeof(int), "DoneRecord", typeof(int), "BadRecord", typeof(int), "ResponseMessage", typeof(string),
                "LogFile", typeof(string), "LogErrors", typeof(int), "LogWarnings", typeof(int), "LogMessages", typeof(int)) { }
        }

        public class UP_OnLine_NotifyRow : TypedDataRow
        {
            /// <summary>
            /// Internal and taking a DataRowBuilder: rows are made by the table, not by callers
            /// outside this assembly.
            /// </summary>
            internal UP_OnLine_NotifyRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// Read-only getters, each reading its column by the name given in the table
            /// constructor; the only change ever made to a notification is SetSent's update in the
            /// database.
            /// </summary>
            public string NotifyGUID { get { return Get<string>("NotifyGUID"); } }
            public int NotifyType { get { return Get<int>("NotifyType"); } }
            public string NotifyUser { get { return Get<string>("NotifyUser"); } }
            public DateTime NotifyDate { get { return Get<DateTime>("NotifyDate"); } }
            /// <summary>
            /// From here down every value comes from a COALESCE in GetPending, so a notification
            /// whose request was deleted by DBMaintenance_DeleteFailed or DBMaintenance_DeleteDone
            /// still gives a row, with an empty RequestGUID.
            /// </summary>
            public string RequestGUID { get { return Get<string>("RequestGUID"); } }
            public string RequestUser { get { return Get<string>("RequestUser"); } }
            public DateTime RequestDate { get { return Get<DateTime>("RequestDate"); } }
            public string RequestDescription { get { return Get<string>("RequestDescription"); } }
            public DateTime RunAtDate { get { return Get<DateTime>("RunAtDate"); } }
            public string Task { get { return Get<string>("Task"); } }
            public string TaskDescription { get { return Get<string>("TaskDescription"); } }
            public int TaskStep { get { return Get<int>("TaskStep"); } }
            public DateTime ResponseDate { get { return Get<DateTime>("ResponseDate"); } }
            public DateTime ResponseEndDate { get { return Get<DateTime>("ResponseEndDate"); } }
            public int RecordCount { get { return Get<int>("RecordCount"); } }
            public int DoneRecord { get { return Get<int>("DoneRecord"); } }
            public int BadRecord { get { return Get<int>("BadRecord"); } }
            public string ResponseMessage { get { return Get<string>("ResponseMessage"); } }
            public string LogFile { get { return Get<string>("LogFile"); } }
            public int LogErrors { get { return Get<int>("LogErrors"); } }
            public int LogWarnings { get { return Get<int>("LogWarnings"); } }
            public int LogMessages { get { return Get<int>("LogMessages"); } }
        }
    }
}

namespace UPNotify.M4GOUPNotifyTableAdapters
{
    /// <summary>
    /// Purges requests by status and age; the two queries differ only in the Status literal ('3' or
    /// '2'), and requests with any other status are never deleted here.
    /// </summary>
    public class UP_OnLine_RequestsTableAdapter : TableAdapter
    {
        /// <summary>
        /// Deletes the failed requests made more than Hours hours ago and returns how many.
        /// </summary>
        public int DBMaintenance_DeleteFailed(int Hours)
        {
            // The cutoff is the database's local time minus Hours hours, with Hours bound to the
            // @Hours parameter: at Hours = 48, a failed request made 49 hours ago is deleted and
            // one made 47 hours ago is kept; Hours = 0 deletes every failed request dated before
            // now.
            return NonQuery("DELETE FROM \"UP_OnLine_Requests\" WHERE \"Status\" = '3' AND \"RequestDate\" < localtimestamp - @Hours * interval '1 hour'", "Hours", Hours);
        }

        /// <summary>
        /// Deletes the done requests made more than Hours hours ago and returns how many.
        /// </summary>
        public int DBMaintenance_DeleteDone(int Hours)
        {
            // Same cutoff as above; a request is deleted only once its status is '2'.
            return NonQuery("DELETE FROM \"UP_OnLine_Requests\" WHERE \"Status\" = '2' AND \"RequestDate\" < localtimestamp - @Hours * interval '1 hour'", "Hours", Hours);
        }
    }

    /// <summary>
    /// Both methods key on the SentDate column, which stays null until SetSent stamps it.
    /// </summary>
    public class UP_OnLine_NotifyTableAdapter : TableAdapter
    {
        /// <summary>
        /// The notifications not sent yet, oldest first.
        /// </summary>
        public M4GOUPNotify.UP_OnLine_NotifyDataTable GetPending()
        {
            // The PostgreSQL timestamp 0001-01-01 00:00, the date of DateTime.MinValue, used as
            // the default for request dates when no request is joined; it is a constant spliced
            // into the SQL text.
            const string sMin = "'0001-01-01'::timestamp";
            // The LEFT JOIN keeps notifications whose request no longer exists. Aliases are
            // double-quoted because PostgreSQL folds unquoted names to lower case, and the
            // mixed-case names must match the table's columns.
            return Fill(new M4GOUPNotify.UP_OnLine_NotifyDataTable(),
                "SELECT n.\"NotifyGUID\", n.\"NotifyType\", n.\"NotifyUser\", n.\"NotifyDate\", COALESCE(r.\"RequestGUID\", '') AS \"RequestGUID\"," +
                " COALESCE(r.\"RequestUser\", '') AS \"RequestUser\", COALESCE(r.\"RequestDate\", " + sMin + ") AS \"RequestDate\"," +
                " COALESCE(r.\"RequestDescription\", '') AS \"RequestDescription\", COALESCE(r.\"RunAtDate\", " + sMin + ") AS \"RunAtDate\"," +
                " COALESCE(r.\"Task\", '') AS \"Task\", COALESCE(r.\"TaskDescription\", '') AS \"TaskDescription\", COALESCE(r.\"TaskStep\", 0) AS \"TaskStep\"," +
                " COALESCE(r.\"ResponseDate\", " + sMin + ") AS \"ResponseDate\", COALESCE(r.\"ResponseEndDate\", " + sMin + ") AS \"ResponseEndDate\"," +
                " COALESCE(r.\"RecordCount\", 0) AS \"RecordCount\", COALESCE(r.\"DoneRecord\", 0) AS \"DoneRecord\", COALESCE(r.\"BadRecord\", 0) AS \"BadRecord\"," +
                " COALESCE(r.\"ResponseMessage\", '') AS \"ResponseMessage\", COALESCE(r.\"LogFile\", '') AS \"LogFile\", COALESCE(r.\"LogErrors\", 0) AS \"LogErrors\"," +
                " COALESCE(r.\"LogWarnings\", 0) AS \"LogWarnings\", COALESCE(r.\"LogMessages\", 0) AS \"LogMessages\"" +
                " FROM \"UP_OnLine_Notify\" n LEFT JOIN \"UP_OnLine_Requests\" r ON r.\"RequestGUID\" = n.\"RequestGUID\"" +
                " WHERE n.\"SentDate\" IS NULL ORDER BY n.\"NotifyDate\"");
        }

        /// <summary>
        /// Stamps SentDate with the database's local time so the notification drops out of
        /// GetPending, and returns the number of rows changed: 0 when no notification has that
        /// GUID. A notification already sent has its SentDate overwritten.
        /// </summary>
        public int SetSent(string NotifyGUID)
        {
            return NonQuery("UPDATE \"UP_OnLine_Notify\" SET \"SentDate\" = localtimestamp WHERE \"NotifyGUID\" = @NotifyGUID", "NotifyGUID", NotifyGUID);
        }
    }
}
