/*
 * Deletes old request records for one company: the constructor reads how many hours to keep
 * finished and failed requests and opens a table adapter on the company's SQL connection, and
 * DBMaintenance then removes failed requests first and finished ones second, logging each count.
 * If the adapter cannot be created it is left null and DBMaintenance does nothing, so a failed
 * setup does not stop the caller.
 */
using K2Service;
using System;
using System.Text;
using System.Xml;
using UPService;

namespace UPNotify
{
    class UPDBMaintenanceTask
    {
        //.ctor Attributes
        private M4GOUPNotifyTableAdapters.UP_OnLine_RequestsTableAdapter m_daRequests;
        private string m_Company;
        private string m_LogSource = string.Empty;
        private string m_Log = string.Empty;
        private bool m_Verbose;
        /// <summary>
        /// Retention windows in hours; these initial values stay only when no manager is passed,
        /// otherwise the settings read in the constructor decide.
        /// </summary>
        private int m_KeepDoneHours = 168;
        private int m_KeepFailedHours = 720;

        public UPDBMaintenanceTask(UPNotifyManager NotifyManager, MIVANOCompany Company)
        {
            if (NotifyManager != null)
            {
                m_LogSource = NotifyManager.LogSource;
                m_Log = NotifyManager.Log;
                m_Verbose = NotifyManager.Verbose;
                // A setting that does not parse or is negative becomes 0 rather than the default;
                // TryParse already writes 0 on failure, and the extra check also turns values such
                // as -5 into 0.
                if (!int.TryParse(NotifyManager.GetApplicationSetting("DBMaintenanceKeepDoneHours", false, "168", null), out m_KeepDoneHours) || m_KeepDoneHours < 0)
                {
                    m_KeepDoneHours = 0;
                }
                if (!int.TryParse(NotifyManager.GetApplicationSetting("DBMaintenanceKeepFailedHours", false, "720", null), out m_KeepFailedHours) || m_KeepFailedHours < 0)
                {
                    m_KeepFailedHours = 0;
                }
            }

            try
            {
                m_Company = Company.Company;
                m_daRequests = new M4GOUPNotifyTableAdapters.UP_OnLine_RequestsTableAdapter();
                // Any exception in this block, including one from a null Company, leaves the
                // adapter null, which DBMaintenance treats as the signal to skip all work.
                m_daRequests.Connection = Company.NewSqlConnection();
            }
            catch (Exception ex)
            {
                //Este error sólo podría ser por la conexión.
                //Informa del problema en el evento de log sin parar la notificación, y continuará.
                //Bueno... y ya que estamos, la guardamos como null
                XmlDocument xmlError = null;
                K2ServiceManager.ReportException(false, ref xmlError, m_LogSource, m_Log, ex, 797);
                m_daRequests = null;
            }
        }

        public void DBMaintenance()
        {
            if (m_daRequests != null)
            {
                XmlDocument xmlError = null;

                try
                {
                    //Borra mensajes con estado de error y anteriores a la fecha de eliminación
                    int numFailed = m_daRequests.DBMaintenance_DeleteFailed(m_KeepFailedHours);
                    // Logs only when something was deleted or verbose mode is on; the resource
                    // text gets the company as {0} and the count as {1}.
                    if (m_Verbose || (numFailed > 0))
                    {
                        StringBuilder sbDescription = new StringBuilder(200);
                        sbDescription.AppendFormat(Properties.Resources.ResourceManager.GetString(@"mainFailedDeleted"), m_Company, numFailed);
                        K2ServiceManager.ReportInformation(false, ref xmlError, m_LogSource, m_Log, sbDescription.ToString(), 274);
                    }

                    //Borra mensajes con estado de realizados y anteriores a la fecha de eliminación
                    int numDone = m_daRequests.DBMaintenance_DeleteDone(m_KeepDoneHours);
                    if (m_Verbose || (numDone > 0))
                    {
                        StringBuilder sbDescription = new StringBuilder(200);
                        sbDescription.AppendFormat(Properties.Resources.ResourceManager.GetString(@"mainDoneDeleted"), m_Company, numDone);
                        K2ServiceManager.ReportInformation(false, ref xmlError, m_LogSource, m_Log, sbDescription.ToString(), 274);
                    }
                }
                catch (Exception ex)
                {
                    K2ServiceManager.ReportException(false, ref xmlError, m_LogSource, m_Log, ex, 797);
                }

            }

        }


    }
}
