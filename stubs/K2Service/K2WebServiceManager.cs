// Stand-in for the K2Service framework's K2WebServiceManager (the framework is not served): the request
// gate of a web call. A request is allowed when it comes from an address listed in the setting
// WebAllowedHosts (default: this machine).
using System;
using System.Linq;
using System.Web;

namespace K2Service
{
    public class K2WebServiceManager
    {
        private HttpRequest m_Request;

        public K2WebServiceManager(HttpRequest Request, K2ServiceManager ServiceManager)
        {
            m_Request = Request;
        }

        /// <summary>
        /// A refused request is written to the manager's web log when Report is true.
        /// </summary>
        public bool IsRequestAllowed(bool Report, K2ServiceManager ServiceManager)
        {
            string sAddress = m_Request.UserHostAddress ?? string.Empty;
            string[] allowed = ServiceManager.GetApplicationSetting("WebAllowedHosts", false, "127.0.0.1,::1", null)
                .Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (allowed.Contains(sAddress)) return true;
            if (Report) ServiceManager.ReportException(new UnauthorizedAccessException("Request from " + sAddress + " is not allowed."), 801);
            return false;
        }
    }
}
