/*
 * Runs the notification pass of the service and answers its base class's questions about state.
 * ExecuteService walks the companies of the system database. For each usable company it purges old
 * requests and refreshes the company's parameters over the system connection, and when that
 * succeeds it calls Notify, which mails the pending notifications the company's flags allow and
 * marks them sent. m_Working is true for the length of a run and is what ServiceIsWorking reports;
 * m_Recovering records whether the last run failed and is what IsRecovering returns.
 */
using System;
using System.Text;
using System.Xml;
using K2Service;
using UPService;

namespace UPNotify
{
    /// <summary>
    /// The UPNotify service: on each timer run it goes through every company of the system
    /// database, purges its old requests and mails the notifications its worker asks for.
    /// </summary>
    public class UPNotifyManager : UPServiceManager
    {
        /// <summary>
        /// Values of the NotifyType column. Notify mails only these two types; a notification of
        /// any other type is still marked sent, without mail.
        /// </summary>
        public const int NotifySuccess = 1;
        public const int NotifyFailure = 2;

        /// <summary>
        /// Both flags are plain fields, set by ExecuteService and read by the overrides below
        /// without locking.
        /// </summary>
        private bool m_Working;
        private bool m_Recovering;

        public UPNotifyManager(bool Verbose)
            : base("UPNotify", Verbose)
        {
        }

        public override string CfgName { get { return "UPNotify"; } }
        public override string LogSource { get { return "UPNotify"; } }
        public override string Log { get { return "UPNotify"; } }

        public static string GetNotifyDescription(int NotifyType)
        {
            // The resource key is "nt" followed by the number, so type 2 looks up "nt2";
            // ResourceManager.GetString gives null for a key it lacks, and then the "ntUnknown"
            // text is used.
            return Properties.Resources.ResourceManager.GetString("nt" + NotifyType) ?? Properties.Resources.ResourceManager.GetString("ntUnknown");
        }

        #region Service settings and control

        protected override bool UpgradeConfigFile(string sNewConfig, string sOldConfig)
        {
            return false;
        }

        protected override string FirstTimerSetting { get { return "FirstTimer"; } }
        protected override string FirstTimerDefault { get { return "10"; } }
        protected override string NormalTimerSetting { get { return "NormalTimer"; } }
        protected override string NormalTimerDefault { get { return "60"; } }
        protected override string RecoverTimerSetting { get { return "RecoverTimer"; } }
        protected override string RecoverTimerDefault { get { return "300"; } }
        protected override bool IsRecovering { get { return m_Recovering; } }
        protected override string TimerTick { get { return "UPNotify run"; } }

        protected override bool ServiceIsWorking(ref StringBuilder AuxInfo)
        {
            // Explains a true answer; nothing is appended while idle.
            if (m_Working) AuxInfo.Append("UPNotify is sending notifications.");
            return m_Working;
        }

        protected override bool ServiceIsWaiting()
        {
            return false;
        }

        /// <summary>
        /// A company that cannot be used is logged with its description and skipped. A failure
        /// of the system database switches to the recover timer.
        /// </summary>
        protected override void ExecuteService()
        {
            // Passed by ref to every report made during this run, so they all share one document.
            XmlDocument xmlError = null;
            m_Working = true;
            try
            {
                // One system connection for the whole run, used by UpdateParameters for each
                // company; if this call or GetCompanies throws, the run ends in the catch below.
                var SysDBConnection = NewSQLConnection(true);
                foreach (MIVANOCompany company in GetCompanies())
                {
                    string sLogin = company.DBLogin;
                    // Only a company without an error code is purged and notified, and maintenance
                    // always comes before notification.
                    if (company.ErrorCode == MIVANOCompany.Errors.none)
                    {
                        new UPDBMaintenanceTask(this, company).DBMaintenance();
                        // Notify runs only when UpdateParameters returns true. Notify catches
                        // failures for each notification, but a failure from its connection or
                        // from GetPending escapes, ends the run here and skips the remaining
                        // companies.
                        if (company.UpdateParameters(SysDBConnection, ref sLogin, true, false)) Notify(company);
                    }
                    // Checked again after the block above, so a company is also reported when its
                    // error code is no longer none after maintenance or UpdateParameters, not only
                    // when it had an error from the start.
                    if (company.ErrorCode != MIVANOCompany.Errors.none)
                    {
                        ReportInformation(false, ref xmlError, LogSource, Log, company.Description, 274);
                    }
                }
                // Reached only when no exception left the loop; this ends recover mode set by an
                // earlier failed run.
                m_Recovering = false;
            }
            catch (Exception ex)
            {
                ReportException(false, ref xmlError, LogSource, Log, ex, 797);
                // IsRecovering now returns true until a later run gets through the loop.
                m_Recovering = true;
            }
            finally
            {
                // In finally so that ServiceIsWorking stops reporting work even after a failed
                // run.
                m_Working = false;
            }
        }

        protected override bool AutoPauseServiceOnExecute(out string Warning, out int LogWarning)
        {
            Warning = "";
            LogWarning = 0;
            return false;
        }

        #endregion

        /// <summary>
        /// Sends each pending notification of the company that its worker's NotifySuccess or
        /// NotifyFailure allows, to the mail of the notified user, and marks it sent. A failed
        /// mail stays pending for the next run.
        /// </summary>
        internal void Notify(MIVANOCompany Company)
        {
            XmlDocument xmlError = null;
            var daNotify = new M4GOUPNotifyTableAdapters.UP_OnLine_NotifyTableAdapter() { Connection = Company.NewSqlConnection() };
            // Shares the notify adapter's connection, so the workers are looked up in the
            // company's own database.
            var daWorkers = new UPService.M4GOUPServiceTableAdapters.RM_WorkersTableAdapter() { Connection = daNotify.Connection };
            // GetPending loads all pending rows into a table first; the SetSent calls inside the
            // loop change the database, not the rows being walked.
            foreach (M4GOUPNotify.UP_OnLine_NotifyRow row in daNotify.GetPending())
            {
                try
                {
                    // && binds tighter than ||: a row passes when it is a success notification and
                    // the company wants successes, or a failure notification and the company wants
                    // failures. A type 1 row with NotifySuccess off fails, and it is still marked
                    // sent below.
                    if (row.NotifyType == NotifySuccess && Company.NotifySuccess || row.NotifyType == NotifyFailure && Company.NotifyFailure)
                    {
                        var workers = daWorkers.GetData(row.NotifyUser);
                        // Mail goes out only when NotifyUser gives exactly one worker with an
                        // e-mail address; zero or several workers, or a null address, skip the
                        // mail, but the row is still marked sent.
                        if (workers.Count == 1 && !workers[0].IsEMailNull())
                        {
                            // The subject is the "msSubject" text formatted with the company name
                            // and the type's description as its two arguments.
                            var mail = new UPMailTask(this, string.Format(Properties.Resources.ResourceManager.GetString("msSubject"), Company.Company, GetNotifyDescription(row.NotifyType)),
                                Company.Company, row.NotifyType, row.NotifyUser, row.NotifyDate, row.NotifyGUID);
                            mail.SetRequest(row.RequestUser, row.RequestDate, row.RequestDescription, row.RunAtDate, row.RequestGUID);
                            mail.SetTask(row.Task, row.TaskDescription, row.TaskStep);
                            mail.SetResponse(row.ResponseDate, row.ResponseEndDate, row.RecordCount, row.DoneRecord, row.BadRecord, row.ResponseMessage);
                            mail.SetResponseLog(row.LogFile, row.LogErrors, row.LogWarnings, row.LogMessages);
                            // If sending throws, SetSent below is skipped: the exception is logged
                            // and the next run's GetPending reads the notification again.
                            mail.Send(workers[0].EMail);
                        }
                    }
                    daNotify.SetSent(row.NotifyGUID);
                }
                catch (Exception ex)
                {
                    // Logs the failure and goes on with the next notification; this row stays
                    // unsent.
                    ReportException(false, ref xmlError, LogSource, Log, ex, 797);
                }
            }
        }
    }
}
