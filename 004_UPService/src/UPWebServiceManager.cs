/*
 * Fits the service manager base to run inside a web request. It answers the base class's timer,
 * configuration and execution hooks with empty or false values, and it exposes operations that
 * write their results into an XML response. The constructor wraps the HTTP request in a
 * K2WebServiceManager and creates the response document with a root element named m_Name. Each
 * operation asks that manager whether the request is allowed, does its work in a try block that
 * reports failures with code 803, and then appends the web log. The service-control operations
 * finish by calling GetServiceStatus, which checks permission again and appends the log itself.
 */
using System;
using System.Xml;
using System.Data.SqlClient;
using System.ServiceProcess;
using K2Service;
using UPService.Properties;
using System.Web;
using System.Globalization;

namespace UPService
{
    public abstract class UPWebServiceManager : UPServiceManager
    {
        /// <summary>
        /// Assigned once in the constructor; every operation uses it for the permission check.
        /// </summary>
        private K2WebServiceManager m_WebServiceManager;

        public override string CfgName
        {
            get { return "UPService"; }
        }

        public override string LogSource
        {
            get { return ""; }
        }

        public override string Log
        {
            get { return ""; }
        }

        public K2WebServiceManager WebServiceManager
        {
            get { return m_WebServiceManager; }
        }

        #region Constructors

        /// <summary>
        /// Every operation appends to DocumentElement, so the root element created here must exist
        /// before any of them runs.
        /// </summary>
        public UPWebServiceManager(string Name, bool Verbose, HttpRequest Request, out XmlDocument xmlResponse)
            : base(Name, Verbose)
        {
            m_WebServiceManager = new K2WebServiceManager(Request, this);

            xmlResponse = new XmlDocument();
            if (xmlResponse != null)
            {
                xmlResponse.AppendChild(xmlResponse.CreateElement(m_Name));
            }
        }

        #endregion

        #region Service settings and control

        /// <summary>
        /// Returning false reports that no configuration upgrade took place.
        /// </summary>
        protected override bool UpgradeConfigFile(string sNewConfig, string sOldConfig)
        {
            return false;
        }

        /// <summary>
        /// The timer settings and defaults below all return empty strings, IsRecovering is false,
        /// and the status checks report neither working nor waiting.
        /// </summary>
        protected override string FirstTimerSetting
        {
            get { return ""; }
        }

        protected override string FirstTimerDefault
        {
            get { return ""; }
        }

        protected override string NormalTimerSetting
        {
            get { return ""; }
        }

        protected override string NormalTimerDefault
        {
            get { return ""; }
        }

        protected override string RecoverTimerSetting
        {
            get { return ""; }
        }

        protected override string RecoverTimerDefault
        {
            get { return ""; }
        }

        protected override bool IsRecovering
        {
            get { return false; }
        }

        protected override string TimerTick
        {
            get { return ""; }
        }

        protected override bool ServiceIsWorking(ref System.Text.StringBuilder AuxInfo)
        {
            return false;
        }

        protected override bool ServiceIsWaiting()
        {
            return false;
        }

        /// <summary>
        /// Does nothing; all work happens in the request operations below.
        /// </summary>
        protected override void ExecuteService()
        {
        }

        /// <summary>
        /// Never asks the base to pause, and gives an empty warning with log level 0.
        /// </summary>
        protected override bool AutoPauseServiceOnExecute(out string Warning, out int LogWarning)
        {
            Warning = "";
            LogWarning = 0;
            return false;
        }
        #endregion

        #region Interface with Web Service user

        /// <summary>
        /// Reads the company's database name from the system database through a connection from
        /// NewSQLConnection(true). An SQLDatabase element is added only for a non-blank name, so an
        /// unknown company leaves the response without one. The log is appended even when the
        /// request is refused.
        /// </summary>
        public void GetSQLDatabase(ref XmlDocument xmlResponse, string Company)
        {
            if (m_WebServiceManager.IsRequestAllowed(true, this))
            {
                try
                {
                    var adapter = new UPService.LANNETOROsysDBTableAdapters.MSD_CompaniesTableAdapter();
                    adapter.Connection = NewSQLConnection(true);
                    string sDatabase = adapter.GetDB(Company)?.ToString();
                    if (!string.IsNullOrWhiteSpace(sDatabase))
                    {
                        XmlElement element = xmlResponse.CreateElement("SQLDatabase");
                        xmlResponse.DocumentElement.AppendChild(element);
                        element.InnerText = sDatabase;
                    }
                }
                catch (Exception ex)
                {
                    ReportException(ex, 803);
                }
            }
            AddWebLogToXml(ref xmlResponse);
        }


        /// <summary>
        /// Writes the status name as text and its numeric value, in invariant culture, as the code
        /// attribute; for example a running service gives "Running" with code "4". A service name
        /// that does not exist throws on reading Status, and the catch reports it.
        /// </summary>
        public void GetServiceStatus(ref XmlDocument xmlResponse, string ServiceName)
        {
            if (m_WebServiceManager.IsRequestAllowed(true, this))
            {
                try
                {
                    var sc = new ServiceController(ServiceName);
                    if (sc != null)
                    {
                        XmlElement element = xmlResponse.CreateElement("Status");
                        xmlResponse.DocumentElement.AppendChild(element);
                        element.InnerText = sc.Status.ToString();
                        XmlAttribute attribute = xmlResponse.CreateAttribute("code");
                        element.Attributes.Append(attribute);
                        attribute.Value = ((int)sc.Status).ToString(NumberFormatInfo.InvariantInfo);
                    }
                }
                catch (Exception ex)
                {
                    ReportException(ex, 803);
                }
            }
            AddWebLogToXml(ref xmlResponse);
        }


        /// <summary>
        /// Acts only when the service is Stopped; any other state is left alone. With
        /// WaitStatusMinutes of 0 or less it does not wait, so the status reported afterwards may
        /// still be StartPending. A wait that runs out throws and is reported through the catch.
        /// </summary>
        public void StartService(ref XmlDocument xmlResponse, string ServiceName, int WaitStatusMinutes)
        {
            if (m_WebServiceManager.IsRequestAllowed(true, this))
            {
                try
                {
                    var sc = new ServiceController(ServiceName);
                    if (sc != null && sc.Status == ServiceControllerStatus.Stopped)
                    {
                        sc.Start();
                        if (WaitStatusMinutes > 0)
                        {
                            sc.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, WaitStatusMinutes, 0));
                        }
                    }
                }
                catch (Exception ex)
                {
                    ReportException(ex, 803);
                }
            }
            // Runs even when the start was refused or failed, so the response always ends with a
            // status attempt and the log.
            GetServiceStatus(ref xmlResponse, ServiceName);
        }


        /// <summary>
        /// Stops the service in any state other than Stopped, including pending states, and waits
        /// only when WaitStatusMinutes is positive.
        /// </summary>
        public void StopService(ref XmlDocument xmlResponse, string ServiceName, int WaitStatusMinutes)
        {
            if (m_WebServiceManager.IsRequestAllowed(true, this))
            {
                try
                {
                    var sc = new ServiceController(ServiceName);
                    if (sc != null && sc.Status != ServiceControllerStatus.Stopped)
                    {
                        sc.Stop();
                        if (WaitStatusMinutes > 0)
                        {
                            sc.WaitForStatus(ServiceControllerStatus.Stopped, new TimeSpan(0, WaitStatusMinutes, 0));
                        }
                    }
                }
                catch (Exception ex)
                {
                    ReportException(ex, 803);
                }
            }
            GetServiceStatus(ref xmlResponse, ServiceName);
        }


        /// <summary>
        /// Pauses only a Running service that supports pause and continue; otherwise the status is
        /// reported unchanged.
        /// </summary>
        public void PauseService(ref XmlDocument xmlResponse, string ServiceName, int WaitStatusMinutes)
        {
            if (m_WebServiceManager.IsRequestAllowed(true, this))
            {
                try
                {
                    var sc = new ServiceController(ServiceName);
                    if (sc != null && sc.Status == ServiceControllerStatus.Running && sc.CanPauseAndContinue)
                    {
                        sc.Pause();
                        if (WaitStatusMinutes > 0)
                        {
                            sc.WaitForStatus(ServiceControllerStatus.Paused, new TimeSpan(0, WaitStatusMinutes, 0));
                        }
                    }
                }
                catch (Exception ex)
                {
                    ReportException(ex, 803);
                }
            }
            GetServiceStatus(ref xmlResponse, ServiceName);
        }


        /// <summary>
        /// Continues only a Paused service that supports pause and continue, waiting for Running
        /// when WaitStatusMinutes is positive.
        /// </summary>
        public void ContinueService(ref XmlDocument xmlResponse, string ServiceName, int WaitStatusMinutes)
        {
            if (m_WebServiceManager.IsRequestAllowed(true, this))
            {
                try
                {
                    var sc = new ServiceController(ServiceName);
                    if (sc != null && sc.Status == ServiceControllerStatus.Paused && sc.CanPauseAndContinue)
                    {
                        sc.Continue();
                        if (WaitStatusMinutes > 0)
                        {
                            sc.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, WaitStatusMinutes, 0));
                        }
                    }
                }
                catch (Exception ex)
                {
                    ReportException(ex, 803);
                }
            }
            GetServiceStatus(ref xmlResponse, ServiceName);
        }

        #endregion
    }
}
