/*
 * Holds one company's database connection settings and the UP_OnLine state read for it: the worker
 * bound to its login, notification flags, which service requests are enabled, and an error code.
 * UpdateParameters opens a fresh connection through NewSqlConnection and calls GetParameters.
 * GetParameters checks the UP_OnLine mark on the company database, resolves the login through the
 * system database, then looks up the worker and that worker's parameter row. Along the way it
 * writes the worker and any failure code back into the company object, and UpdateParameters turns
 * the row into notify and request flags. Description and Error read this shared state back as
 * text, so they reflect whichever call last changed it.
 */
using System;
using Npgsql;
using System.Text;
using System.Linq;
using UPService.M4GOUPServiceTableAdapters;
using UPService.Properties;

namespace UPService
{
    public class MIVANOCompany
    {
        #region MIVANOCompany properties

        private string m_Company;
        private string m_DBServer;
        private string m_DBName;
        private string m_DBLogin;
        /// <summary>
        /// Starts empty and changes only through the DBPassword setter, so until that setter runs
        /// NewSqlConnection sends an empty password.
        /// </summary>
        private string m_DBPassword = string.Empty;
        /// <summary>
        /// Raw value as given to the constructor; DBTimeout replaces zero or negative values with
        /// 30.
        /// </summary>
        private int m_DBTimeout;
        /// <summary>
        /// Worker id and branch stay 0 and empty until GetParameters finds a worker for the
        /// connection login itself.
        /// </summary>
        private int m_WorkerId;
        private string m_WorkerBranch = string.Empty;
        private bool m_NotifySuccess;
        private bool m_NotifyFailure;
        private bool m_ImportRequest;
        private bool m_ExportRequest;
        private bool m_ObjectRequest;
        private bool m_ShellRequest;
        private bool m_SQLRequest;
        /// <summary>
        /// Starts as Errors.none (0). GetParameters and UpdateParameters set it, and nothing in
        /// this class sets it back to none, so a code from an earlier call stays.
        /// </summary>
        private Errors m_ErrorCode;

        //UP_OnLine Parameters minimum version on the company DB
        private int m_UPOnLineMinVer = 51;
        
        #endregion

        #region Constructor
        
        /// <summary>
        /// Only connection settings are taken here. Password, worker, flags and error code keep
        /// their defaults until the setters or UpdateParameters change them.
        /// </summary>
        public MIVANOCompany(string Company, string DBServer, string DBName, string DBLogin,int DBTimeout)
        {
            m_Company = Company;
            m_DBServer = DBServer;
            m_DBName = DBName;
            m_DBLogin = DBLogin;
            m_DBTimeout = DBTimeout;
        }

        #endregion

        #region M4GOUPService methods

        /// <summary>
        /// Returns the worker's UP_OnLine parameter row only when the mark, the worker and the
        /// parameters each match exactly one row; otherwise it returns null. DBLogin may be
        /// replaced by the defined login, and the caller sees the replacement. Error codes and the
        /// worker go to the Company argument, while the minimum version is read from this instance.
        /// </summary>
        public M4GOUPService.K2_Parameters_UP_OnLineRow GetParameters(UPService.MIVANOCompany Company, NpgsqlConnection SysDBConnection, NpgsqlConnection CompanyDBConnection, ref string DBLogin)
        {
            //Check UP_OnLine version on the company database
            var da0 = new TB_DBMarkTableAdapter();
            da0.Connection = CompanyDBConnection;
            M4GOUPService.TB_DBMarkDataTable dt0 = da0.GetData("SpeedUP", "UP_OnLine");
            // Needs exactly one mark row, with release at least m_UPOnLineMinVer (51 unless
            // changed) and status "1". For example, one row with release 50 fails and leads to
            // badverUPOnLine.
            if (dt0.Count == 1 && dt0[0].DBRelease >= m_UPOnLineMinVer && dt0[0].Status == "1")
            {
                //Get the UP_OnLine defined login
                string sDefinedLogin = new LANNETOROsysDBTableAdapters.MSD_LoginsTableAdapter() { Connection = SysDBConnection }.GetDefinedLogin(DBLogin);
                //Use connection login as a defined login on UP_OnLine handling
                if (!string.IsNullOrWhiteSpace(sDefinedLogin)) { DBLogin = sDefinedLogin; }

                //Get worker from defined or connection login
                var da1 = new RM_WorkersTableAdapter();
                da1.Connection = da0.Connection;
                // Uses the login after the possible replacement, so a defined login finds its own
                // worker, not the connection login's worker.
                M4GOUPService.RM_WorkersDataTable dt1 = da1.GetData(DBLogin);
                if (dt1.Count == 1)
                {
                    //Only the connection login worker is set on the company object
                    if (DBLogin == Company.DBLogin)
                    {
                        Company.SetWorker(dt1[0].WorkerID, dt1[0].Branch);
                    }

                    //Get the UP OnLine parameters for the worker
                    var da2 = new UPService.M4GOUPServiceTableAdapters.K2_Parameters_UP_OnLineTableAdapter();
                    da2.Connection = da1.Connection;
                    // Parameters are keyed by the branch and id of the single worker row. With
                    // zero or several parameter rows, the method falls through to null without
                    // setting a code, and UpdateParameters then reports
                    // noWorkerUPOnLineParameters.
                    M4GOUPService.K2_Parameters_UP_OnLineDataTable dt2 = da2.GetParameters(dt1[0].Branch, dt1[0].WorkerID);
                    if (dt2.Count == 1)
                    {
                        return dt2[0];
                    }
                }
                else
                {
                    //No worker at all for a specific login
                    //(UP OnLine parameters are useless without a defined login or an existing worker)
                    if (DBLogin == Company.DBLogin)
                    {
                        // The code is set only when the login was not replaced by a different
                        // defined login; a defined login with no worker returns null and leaves
                        // the error code unchanged.
                        Company.ErrorCode = Errors.noWorker;
                    }
                }
            }
            else
            {
                //Report the UP_OnLine problem
                if (dt0.Count == 0) { Company.ErrorCode = Errors.noUPOnLine; }
                else { Company.ErrorCode = Errors.badverUPOnLine; }
            }
            return null;
        }

        /// <summary>
        /// Returns true only when a parameter row is found and accepted. With bRequest, at least
        /// one OnService column must be "1". bNotify only chooses which error code describes a
        /// rejection. Login is passed by reference to GetParameters and may come back as the
        /// defined login.
        /// </summary>
        public bool UpdateParameters(NpgsqlConnection SysDBConnection, ref string Login, bool bNotify, bool bRequest)
        {
            // Builds a new connection from the current settings on each call and passes this
            // object as the company that receives the worker and error code.
            M4GOUPService.K2_Parameters_UP_OnLineRow drup = GetParameters(this, SysDBConnection, NewSqlConnection(), ref Login);
            //Apply UP_OnLine parameters to the company object
            if (drup != null)
            {
                //Any worker request on server (and bRequest true) or notify always handled (and bNotify true)...
                bool bProcess = true;
                if (bRequest)
                {
                    // A null column and any value other than "1" both count as off. For example,
                    // ImportOnService "0" with SQLOnService "1" gives true.
                    bProcess = 
                        !drup.IsImportOnServiceNull() && drup.ImportOnService == "1" ||
                        !drup.IsExportOnServiceNull() && drup.ExportOnService == "1" ||
                        !drup.IsObjectOnServiceNull() && drup.ObjectOnService == "1" ||
                        !drup.IsShellOnServiceNull() && drup.ShellOnService == "1" ||
                        !drup.IsSQLOnServiceNull() && drup.SQLOnService == "1";
                }
                // Without bRequest, bProcess stays true, so the notify flags are set whenever a
                // row is found.
                if (bProcess)
                {
                    //Report the notification parameters
                    SetNotify(!drup.IsNotifySuccessNull() && drup.NotifySuccess == "1", !drup.IsNotifyFailureNull() && drup.NotifyFailure == "1");

                    // Request flags are replaced only in request mode; otherwise earlier values
                    // stay and Description keeps listing them.
                    if (bRequest)
                    {
                        //Report the request
                        SetRequest(!drup.IsImportOnServiceNull() && drup.ImportOnService == "1", !drup.IsExportOnServiceNull() && drup.ExportOnService == "1", !drup.IsObjectOnServiceNull() && drup.ObjectOnService == "1", !drup.IsShellOnServiceNull() && drup.ShellOnService == "1", !drup.IsSQLOnServiceNull() && drup.SQLOnService == "1");
                    }
                    return true;
                }
                else
                {
                    if (bNotify)
                    {
                        ErrorCode = Errors.disabledWorkerNotifiyCheck;
                    }
                    else
                    {
                        ErrorCode = Errors.noWorkerRequestHandled;
                    }
                    return false;
                }
            }
            else if (ErrorCode == Errors.none)
            {
                // Set only when GetParameters left no code, so a more specific code such as
                // noUPOnLine or badverUPOnLine is not overwritten.
                ErrorCode = Errors.noWorkerUPOnLineParameters;
            }
            return false;
        }
        
        #endregion M4GOUPService methods

        #region MIVANOCompany overall properties
        
        public string Company { get { return m_Company; } }
        /// <summary>
        /// Builds the company name, then the enabled requests in braces, then the error text. For
        /// example, company C1 with Import and SQL enabled and code noUPOnLine gives "C1 {Import,
        /// SQL} - " followed by the noUPOnLine resource text.
        /// </summary>
        public string Description
        {
            get
            {
                string Description = m_Company;
                if (m_ImportRequest || m_ExportRequest || m_ObjectRequest || m_ShellRequest || m_SQLRequest)
                {
                    string sRequest = string.Empty;
                    if (m_ImportRequest) sRequest = "Import";
                    if (m_ExportRequest)
                    {
                        // A separator is added only after an earlier entry, so the list never
                        // starts with a comma.
                        if (!string.IsNullOrWhiteSpace(sRequest)) sRequest += ", ";
                        sRequest += "Export";
                    }
                    if (m_ObjectRequest)
                    {
                        if (!string.IsNullOrWhiteSpace(sRequest)) sRequest += ", ";
                        sRequest += "Object";
                    }
                    if (m_ShellRequest)
                    {
                        if (!string.IsNullOrWhiteSpace(sRequest)) sRequest += ", ";
                        sRequest += "Shell";
                    }
                    if (m_SQLRequest)
                    {
                        if (!string.IsNullOrWhiteSpace(sRequest)) sRequest += ", ";
                        sRequest += "SQL";
                    }
                    Description += " {" + sRequest + "}";
                }
                string sError = Error;
                if (!string.IsNullOrWhiteSpace(sError)) Description += " - " + sError;
                return Description;
            }
        }
        public string DBServer { get { return m_DBServer; } }
        public string DBName { get { return m_DBName; } }
        public string DBLogin { get { return m_DBLogin; } }
        public string DBPassword { get { return m_DBPassword; } protected internal set { m_DBPassword = value; } }
        /// <summary>
        /// Used as the Npgsql connection timeout in seconds. Zero or a negative value falls back to
        /// 30.
        /// </summary>
        public int DBTimeout { get { if (m_DBTimeout <= 0) return 30; else return m_DBTimeout; } }
        /// <summary>
        /// Returns a new connection that is not yet opened, and the caller owns it. Null settings
        /// become empty strings. PersistSecurityInfo keeps the password in ConnectionString after
        /// the connection is opened.
        /// </summary>
        public NpgsqlConnection NewSqlConnection()
        {
            var builder = new NpgsqlConnectionStringBuilder();
            UPServiceManager.SetDataSource(builder, m_DBServer ?? string.Empty);
            builder.Database = m_DBName ?? string.Empty;
            builder.PersistSecurityInfo = true;
            builder.Username = m_DBLogin ?? string.Empty;
            builder.Password = m_DBPassword ?? string.Empty;
            builder.Timeout = DBTimeout;
            return new NpgsqlConnection(builder.ConnectionString);
        }
        /// <summary>
        /// Called by GetParameters only for the worker of the connection login; the id and branch
        /// feed the worker-based messages in Error.
        /// </summary>
        protected internal void SetWorker(int Id, string Branch)
        {
            m_WorkerId = Id;
            m_WorkerBranch = Branch;
        }
        public int WorkerId { get { return m_WorkerId; } }
        public string WorkerBranch { get { return m_WorkerBranch; } }
        protected internal void SetNotify(bool Success, bool Failure)
        {
            m_NotifySuccess = Success;
            m_NotifyFailure = Failure;
        }
        public bool NotifySuccess { get { return m_NotifySuccess; } }
        public bool NotifyFailure { get { return m_NotifyFailure; } }
        /// <summary>
        /// Each flag is replaced on every call, so a request that is off in the latest parameter
        /// row is cleared.
        /// </summary>
        protected internal void SetRequest(bool Import, bool Export, bool Object, bool Shell, bool SQL)
        {
            m_ImportRequest = Import;
            m_ExportRequest = Export;
            m_ObjectRequest = Object;
            m_ShellRequest = Shell;
            m_SQLRequest = SQL;
        }
        public bool ImportRquest { get { return m_ImportRequest; } }
        public bool ExportRquest { get { return m_ExportRequest; } }
        public bool ObjectRquest { get { return m_ObjectRequest; } }
        public bool ShellRquest { get { return m_ShellRequest; } }
        public bool SQLRquest { get { return m_SQLRequest; } }

        #region Error Codes

        /// <summary>
        /// none is 0 and is therefore the starting value of m_ErrorCode.
        /// </summary>
        public enum Errors
        {
            none=0, 
            noDBOwnerLogin,
            noDBServerLoginPassword,
            noUPOnLine,
            badverUPOnLine,
            noWorker,
            noWorkerUPOnLineParameters,
            disabledWorkerNotifiyCheck,
            noWorkerRequestHandled
        }

        public Errors ErrorCode { get { return m_ErrorCode; } protected internal set { m_ErrorCode = value; } }

        /// <summary>
        /// Maps the current code to a resource text, filling its placeholders. It uses server and
        /// login, the minimum version, database and login, or worker id and branch depending on the
        /// code. Worker values are 0 and empty if no worker was set. none gives an empty string,
        /// which Description then omits.
        /// </summary>
        public string Error
        {
            get
            {
                var SB = new StringBuilder(50);
                switch (m_ErrorCode)
                {
                    case Errors.noDBOwnerLogin: return Resources.noDBOwnerLogin;
                    case Errors.noDBServerLoginPassword:
                        SB.AppendFormat(Resources.noDBServerLoginPassword, DBServer, DBLogin);
                        return SB.ToString();
                    case Errors.noUPOnLine: return Resources.noUPOnLine;
                    case Errors.badverUPOnLine:
                        SB.AppendFormat(Resources.badverUPOnLine, m_UPOnLineMinVer);
                        return SB.ToString();
                    case Errors.noWorker:
                        SB.AppendFormat(Resources.noWorker, DBName, DBLogin);
                        return SB.ToString();
                    case Errors.noWorkerUPOnLineParameters:
                        SB.AppendFormat(Resources.noWorkerUPOnLineParameters, WorkerId, WorkerBranch);
                        return SB.ToString();
                    case Errors.disabledWorkerNotifiyCheck:
                        SB.AppendFormat(Resources.disabledWorkerNotifiyCheck, WorkerId, WorkerBranch);
                        return SB.ToString();
                    case Errors.noWorkerRequestHandled:
                        SB.AppendFormat(Resources.noWorkerRequestHandled, WorkerId, WorkerBranch);
                        return SB.ToString();
                    default: return "";
                }
            }
        }
        #endregion Error Codes
        #endregion MIVANOCompany properties
    }
}
