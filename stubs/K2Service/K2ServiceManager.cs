// Stand-in for the K2Service framework's K2ServiceManager (the framework is not served): the members its
// managers call and override. Settings come from the file CfgName.config in the program's folder (the
// appSettings form), the event log is a text file named after the log there, and the timer runs
// ExecuteService.
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Xml;

namespace K2Service
{
    public abstract class K2ServiceManager
    {
        protected string m_Name;
        private bool m_Verbose;
        private XmlDocument m_WebLog;
        private Timer m_Timer;
        private bool m_Paused;

        protected K2ServiceManager(string Name, bool Verbose)
        {
            m_Name = Name;
            m_Verbose = Verbose;
        }

        public abstract string CfgName { get; }
        public abstract string LogSource { get; }
        public abstract string Log { get; }
        public bool Verbose { get { return m_Verbose; } }

        protected abstract bool UpgradeConfigFile(string sNewConfig, string sOldConfig);
        protected abstract string FirstTimerSetting { get; }
        protected abstract string FirstTimerDefault { get; }
        protected abstract string NormalTimerSetting { get; }
        protected abstract string NormalTimerDefault { get; }
        protected abstract string RecoverTimerSetting { get; }
        protected abstract string RecoverTimerDefault { get; }
        protected abstract bool IsRecovering { get; }
        protected abstract string TimerTick { get; }
        protected abstract bool ServiceIsWorking(ref StringBuilder AuxInfo);
        protected abstract bool ServiceIsWaiting();
        protected abstract void ExecuteService();
        protected abstract bool AutoPauseServiceOnExecute(out string Warning, out int LogWarning);

        #region Settings

        /// <summary>
        /// A missing or blank setting gives Default. When Required, the missing setting is also
        /// reported in the event log and in xmlResponse.
        /// </summary>
        public string GetApplicationSetting(string Name, bool Required, string Default, XmlDocument xmlResponse)
        {
            string sValue = null;
            string sFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, CfgName + ".config");
            if (File.Exists(sFile))
            {
                var xmlConfig = new XmlDocument();
                xmlConfig.Load(sFile);
                foreach (XmlElement element in xmlConfig.SelectNodes("/configuration/appSettings/add"))
                {
                    if (element.GetAttribute("key") == Name) sValue = element.GetAttribute("value");
                }
            }
            if (string.IsNullOrWhiteSpace(sValue))
            {
                if (Required)
                {
                    ReportInformation(xmlResponse != null, ref xmlResponse, LogSource, Log, "Setting " + Name + " is missing, " + Default + " is used.", 0);
                }
                return Default;
            }
            return sValue;
        }

        #endregion

        #region Timer

        /// <summary>
        /// Timer settings are seconds. The first run waits the first timer, then each run the
        /// normal timer, or the recover timer while IsRecovering.
        /// </summary>
        public void Start()
        {
            m_Paused = false;
            m_Timer = new Timer(OnTimer, null, TimerSeconds(FirstTimerSetting, FirstTimerDefault) * 1000L, Timeout.Infinite);
        }

        public void Stop()
        {
            if (m_Timer != null) m_Timer.Dispose();
            m_Timer = null;
            var sbInfo = new StringBuilder();
            if (ServiceIsWorking(ref sbInfo))
            {
                XmlDocument xmlNone = null;
                ReportInformation(false, ref xmlNone, LogSource, Log, "Stopped while working. " + sbInfo, 0);
            }
        }

        public void Pause() { m_Paused = true; }

        public void Continue() { m_Paused = false; }

        private long TimerSeconds(string Setting, string Default)
        {
            long lSeconds;
            if (!long.TryParse(GetApplicationSetting(Setting, false, Default, null), out lSeconds) || lSeconds < 0) long.TryParse(Default, out lSeconds);
            return lSeconds;
        }

        private void OnTimer(object State)
        {
            XmlDocument xmlNone = null;
            try
            {
                if (!m_Paused && !ServiceIsWaiting())
                {
                    if (m_Verbose && !string.IsNullOrEmpty(TimerTick)) ReportInformation(false, ref xmlNone, LogSource, Log, TimerTick, 0);
                    ExecuteService();
                    string sWarning;
                    int iLogWarning;
                    if (AutoPauseServiceOnExecute(out sWarning, out iLogWarning))
                    {
                        m_Paused = true;
                        ReportInformation(false, ref xmlNone, LogSource, Log, sWarning, iLogWarning);
                    }
                }
            }
            catch (Exception ex)
            {
                ReportException(false, ref xmlNone, LogSource, Log, ex, 0);
            }
            Timer timer = m_Timer;
            if (timer != null)
            {
                long lSeconds = IsRecovering ? TimerSeconds(RecoverTimerSetting, RecoverTimerDefault) : TimerSeconds(NormalTimerSetting, NormalTimerDefault);
                timer.Change(lSeconds * 1000L, Timeout.Infinite);
            }
        }

        #endregion

        #region Event log and web log

        public static void ReportException(bool AddToXml, ref XmlDocument xmlResponse, string LogSource, string Log, Exception ex, int EventId)
        {
            Report(AddToXml, ref xmlResponse, LogSource, Log, "Error", ex.Message, EventId);
        }

        public static void ReportInformation(bool AddToXml, ref XmlDocument xmlResponse, string LogSource, string Log, string Text, int EventId)
        {
            Report(AddToXml, ref xmlResponse, LogSource, Log, "Information", Text, EventId);
        }

        private static void Report(bool AddToXml, ref XmlDocument xmlResponse, string LogSource, string Log, string Type, string Text, int EventId)
        {
            if (!string.IsNullOrWhiteSpace(Log))
            {
                lock (typeof(K2ServiceManager))
                {
                    File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Log + ".log"),
                        string.Format("{0:yyyy-MM-dd HH:mm:ss} {1} {2} {3}: {4}\n", DateTime.Now, LogSource, Type, EventId, Text));
                }
            }
            if (AddToXml)
            {
                if (xmlResponse == null)
                {
                    xmlResponse = new XmlDocument();
                    xmlResponse.AppendChild(xmlResponse.CreateElement("WebLog"));
                }
                XmlElement element = xmlResponse.CreateElement(Type);
                xmlResponse.DocumentElement.AppendChild(element);
                element.SetAttribute("id", EventId.ToString());
                element.InnerText = Text;
            }
        }

        /// <summary>
        /// Keeps the error in this manager's web log, besides the event log.
        /// </summary>
        public void ReportException(Exception ex, int EventId)
        {
            ReportException(true, ref m_WebLog, LogSource, Log, ex, EventId);
        }

        /// <summary>
        /// Appends the web log gathered so far under the response root, as a WebLog element.
        /// </summary>
        public void AddWebLogToXml(ref XmlDocument xmlResponse)
        {
            XmlNode node = xmlResponse.ImportNode(m_WebLog != null ? m_WebLog.DocumentElement : new XmlDocument().CreateElement("WebLog"), true);
            xmlResponse.DocumentElement.AppendChild(node);
        }

        #endregion
    }
}
