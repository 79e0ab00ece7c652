/*
 * Exposes the system database lookup and Windows service control as ASMX web methods that answer
 * XML. Each method builds its own UPWebManager from the current request. The constructor hands out
 * the response document through its out parameter, the matching manager method fills it through
 * ref, and that same document is returned.
 */
using System.Web;
using System.Web.Services;
using System.Xml;

namespace UPService
{
    /// <summary>
    /// The web service of UPService.asmx: each call creates a manager for its request and answers
    /// the manager's XmlDocument.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/UPService/")]
    public class UPWebService : WebService
    {
        [WebMethod]
        public XmlDocument GetSQLDatabase(string Company)
        {
            XmlDocument xmlResponse;
            // C# requires xmlResponse to be assigned before it is passed by ref. The constructor's
            // out parameter assigns it, and the constructor runs before the method call.
            new UPWebManager(Context.Request, out xmlResponse).GetSQLDatabase(ref xmlResponse, Company);
            return xmlResponse;
        }

        [WebMethod]
        public XmlDocument GetServiceStatus(string ServiceName)
        {
            XmlDocument xmlResponse;
            new UPWebManager(Context.Request, out xmlResponse).GetServiceStatus(ref xmlResponse, ServiceName);
            return xmlResponse;
        }

        [WebMethod]
        public XmlDocument StartService(string ServiceName, int WaitStatusMinutes)
        {
            XmlDocument xmlResponse;
            // WaitStatusMinutes is passed to the manager unchanged, with no check here.
            new UPWebManager(Context.Request, out xmlResponse).StartService(ref xmlResponse, ServiceName, WaitStatusMinutes);
            return xmlResponse;
        }

        [WebMethod]
        public XmlDocument StopService(string ServiceName, int WaitStatusMinutes)
        {
            XmlDocument xmlResponse;
            new UPWebManager(Context.Request, out xmlResponse).StopService(ref xmlResponse, ServiceName, WaitStatusMinutes);
            return xmlResponse;
        }

        [WebMethod]
        public XmlDocument PauseService(string ServiceName, int WaitStatusMinutes)
        {
            XmlDocument xmlResponse;
            new UPWebManager(Context.Request, out xmlResponse).PauseService(ref xmlResponse, ServiceName, WaitStatusMinutes);
            return xmlResponse;
        }

        [WebMethod]
        public XmlDocument ContinueService(string ServiceName, int WaitStatusMinutes)
        {
            XmlDocument xmlResponse;
            new UPWebManager(Context.Request, out xmlResponse).ContinueService(ref xmlResponse, ServiceName, WaitStatusMinutes);
            return xmlResponse;
        }
    }

    /// <summary>
    /// The manager of one web request; its response root is named UPService.
    /// </summary>
    public class UPWebManager : UPWebServiceManager
    {
        /// <summary>
        /// The base constructor creates the response document and gives it back through
        /// xmlResponse, so the caller holds it before any manager method runs.
        /// </summary>
        public UPWebManager(HttpRequest Request, out XmlDocument xmlResponse)
            : base("UPService", false, Request, out xmlResponse)
        {
        }
    }
}
