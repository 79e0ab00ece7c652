using System;
using System.Net;
using System.Xml;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Schema;
using System.Net.Security;
using System.ServiceModel;
using System.Diagnostics;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Security.Cryptography.X509Certificates;

using Brirelio.Elm.Transmitter;
using Brirelio.Elm.Transmitter.Proxy.Sd20130514.SalaryDeclarationContainer;
using System.ServiceModel.Security;
using System.Windows.Forms;

namespace WinLohnBrowser
{
    /// <summary>
    /// Each instance keeps its own mode flags, certificate identities and last proxy. The request
    /// and response file paths are static, so every instance in the process shares them, and two
    /// transmitters used together would name the same files.
    /// </summary>
    public class ELM_Transmitter
    {
        /// <summary>
        /// Resolved once when the type is first used; it holds the machine-wide application data
        /// folder, not the per-user one.
        /// </summary>
        public static string CommonAppData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

        /// <summary>
        /// Holds only the relative folder name until the constructor prefixes Program.m_MandantDir.
        /// The trailing backslash lets a file name be appended without a separator: for a mandant
        /// folder D the path becomes D\Request\ and a file X.xml becomes D\Request\X.xml.
        /// </summary>
        public string RequestXmlPath = "\\Request\\";
        public string ResponseXmlPath = "\\Response\\";
        /// <summary>
        /// Store location used by GetElmProxy and both Choose dialogs when looking up certificates.
        /// Because it is static, changing it affects every instance. TestIsCertificatesInstalled
        /// does not read it and always checks the current-user stores.
        /// </summary>
        public static StoreLocation _defaultStoreLocation = StoreLocation.CurrentUser;

        /// <summary>
        /// Replaced by a freshly built proxy at the start of each operation, so after a call it
        /// reflects that call's settings. TestDatenübertragung and TestInteroperabilitaet read its
        /// file names and Online flag afterwards.
        /// </summary>
        public ElmProxy _ActProxy = null;
        /// <summary>
        /// Static paths of the XML files for the next call, set by SetRequesResponseFileName,
        /// SetUserInputReqResFileName or ChangeRequesResponseFileName. Until one of them runs they
        /// are empty, and a proxy built then gets empty file names.
        /// </summary>
        public static String RequestXmlFullPath = "";
        public static String ResponseXmlFullPath = "";
        /// <summary>
        /// Protection applied to the next proxy. ProtectionLevel.None makes ChooseAllCertificate
        /// pass without any certificate. UCase1 and UCase7 overwrite it with Sign when offline and
        /// EncryptAndSign when online, and LohnmeldungMakePdf switches it for the duration of its
        /// send.
        /// </summary>
        public ProtectionLevel _EncryptSignLevel = ProtectionLevel.EncryptAndSign;
        /// <summary>
        /// Collects the schema validation messages raised by every proxy this instance creates.
        /// UCase1 and UCase7 read it after a failed send to build their error text. The methods
        /// here only append to it.
        /// </summary>
        public List<WinLohnBrowser.ValidateInfos> _ValidateInfosObj = null;

        /// <summary>
        /// Chooses between the test and production endpoints in SetBrirelioURL, and between the
        /// TEST_-prefixed and plain config keys for certificates. Set it before Init, because
        /// SetBrirelioURL and ReSetCertificates copy their values out of it once.
        /// </summary>
        public bool _IsTestServerURL = false;
        public bool _IsLogMessages   = true;
        /// <summary>
        /// Copied into proxy.Online. When false, UCase1 and UCase7 take their offline path: they
        /// save the request file for the user and return null. The status and result wrappers also
        /// skip their null-response message.
        /// </summary>
        public bool _IsOnlineBetrieb = true;
        /// <summary>
        /// When true, a successful send that returns a job key goes straight on, after a one-second
        /// pause, to fetch the receipt.
        /// </summary>
        public bool _IsAutomaticPIV  = false;

        /// <summary>
        /// When true, GetElmProxy leaves ElmProxy.TransportProxy untouched. When false it builds a
        /// WebProxy from _ProxyHost and the optional user name and password below, and builds no
        /// proxy at all if the host is empty.
        /// </summary>
        public bool _DefaultProxy    = true;
        public string _ProxyHost     = "";
        public string _ProxyUsername = "";
        public string _ProxyPassword = "";

        /// <summary>
        /// Service endpoints by index: 0 production, 1 test, 2 a local receiver. SetBrirelioURL
        /// selects index 0 or 1 from _IsTestServerURL.
        /// </summary>
        public static string[] BrirelioURL = new string[] { @"https://distributor.brirelio.ch/services/elm/SalaryDeclaration/20130514",  // PROD NEW
                                                            @"https://tst.itserve.ch/itserve/lohnstandard/testing/refapps2/receiver-webservice/20130514-0.0/SalaryDeclarationService", // TEST NEW
                                                            @"http://192.168.26.234:8000/piv/receiver/channel001/services/SalaryDeclaration" }; // LOCAL

        /// <summary>
        /// Reference-application addresses, paired by index with BrirelioURL (0 production, 1
        /// test); GetRefappsAddress returns the selected one.
        /// </summary>
        public static string[] RefAppURL = new string[] { @"https://tst.itserve.ch/itserve/lohnstandard/prod/refapps2/receiver/20130514-0.0",  // PROD NEW
                                                         @"https://tst.itserve.ch/itserve/lohnstandard/testing/refapps2/receiver/20130514-0.0" }; // TEST NEW

        /// <summary>
        /// These stay on index 0 until SetBrirelioURL runs, which Init does.
        /// </summary>
        string EndpointAddress = BrirelioURL[0];
        string RefappsAddress  = RefAppURL[0];

        /// <summary>
        /// Fixed first operand of the interoperability check. With a second operand of 10.50,
        /// TestInteroperabilitaet expects an addition result of 999000000010.50 and a subtraction
        /// result of 998999999989.50, both compared exactly as decimals.
        /// </summary>
        decimal FirstOperand = 999000000000.00m;
        /// <summary>
        /// Default second operand. GetCheckInteroperabilityRequest overwrites it with the parsed
        /// user input before each check, so the expected results are computed from that value.
        /// </summary>
        decimal SecondOperand = 10.50m;
        
        /// <summary>
        /// Raw text entered for the second operand. GetCheckInteroperabilityRequest trims it in
        /// place, parses it, and shows a hint unless the text has at least two digits after a dot.
        /// </summary>
        public string UserInputSecondOperand = "";
        /// <summary>
        /// Sent in the interoperability check. The check passes only if the server sets
        /// UmlautStringIsCorrect and echoes back this same text in lowercase.
        /// </summary>
        private string UmlautString = "ÄËÖÜÁÉÓÚÀÈÒÙÂÊÔÛ";
        
        /// <summary>
        /// Subject and thumbprint of the selected service and client certificates.
        /// ReSetCertificates loads them from config, and the Choose methods overwrite them with the
        /// certificate picked in the store dialog. An empty thumbprint means no certificate is
        /// configured and makes ChooseAllCertificate open the dialog.
        /// </summary>
        private string ServiceCertDN = "";
        private string ServiceCertThumbprint = "";
        private string ClientCertDN = "";
        private string ClientCertThumbprint = "";

        /// <summary>
        /// Database access and filter dialog supplied by Init. ScanQuittungError uses DB; the UCase
        /// methods, LohnmeldungMakePdf and GetCheckInteroperabilityRequest use DLG. Those calls
        /// need Init to have run.
        /// </summary>
        DBclass DB = null;
        ELMFilter DLG = null;

        /// <summary>
        /// Turns the Request and Response folders into absolute paths under the current mandant
        /// directory and creates them if absent, so later file writes do not fail on a missing
        /// folder.
        /// </summary>
        public ELM_Transmitter()
        {
            RequestXmlPath  = Program.m_MandantDir + RequestXmlPath;
            ResponseXmlPath = Program.m_MandantDir + ResponseXmlPath;

            if (!Directory.Exists(RequestXmlPath)) Directory.CreateDirectory(RequestXmlPath);
            if (!Directory.Exists(ResponseXmlPath)) Directory.CreateDirectory(ResponseXmlPath);

            _IsLogMessages = true;
            // A fresh list per instance; every proxy this instance builds appends its validation
            // messages here.
            _ValidateInfosObj = new List<ValidateInfos>();
        }

        /// <summary>
        /// Must run once before any operation. It stores DB and the dialog, picks the endpoint and
        /// certificates for the current _IsTestServerURL value, and recomputes the folder paths
        /// from the current mandant directory, which may differ from the one the constructor saw.
        /// </summary>
        public void Init(DBclass DBIn, ELMFilter Dialog)
        {
            DB = DBIn;
            DLG = Dialog;

            // The endpoint is chosen before the certificates are loaded. Both read
            // _IsTestServerURL at this point, so endpoint and certificates come from the same
            // environment.
            SetBrirelioURL();
            ReSetCertificates();
            
            // The paths are rebuilt from the literal folder names, not appended to the existing
            // value, so calling Init again does not nest the folder path.
            RequestXmlPath  = Program.m_MandantDir + "\\Request\\";
            ResponseXmlPath = Program.m_MandantDir + "\\Response\\";

            if (!Directory.Exists(RequestXmlPath)) Directory.CreateDirectory(RequestXmlPath);
            if (!Directory.Exists(ResponseXmlPath)) Directory.CreateDirectory(ResponseXmlPath);
        
            DB.Admin.FreeRequestFilesObj();
            
        }

        /// <summary>
        /// Loads thumbprint and subject of both certificates from config, using TEST_-prefixed keys
        /// for the test server. A missing key yields an empty string, which later makes
        /// ChooseAllCertificate prompt the user.
        /// </summary>
        public void ReSetCertificates()
        {
            if (_IsTestServerURL)
            {
                ServiceCertThumbprint = GetAppSetting("TEST_ServiceCert");
                ServiceCertDN = GetAppSetting("TEST_ServiceCertInfo");
                ClientCertThumbprint = GetAppSetting("TEST_ClientCert");
                ClientCertDN = GetAppSetting("TEST_ClientCertInfo");
            }
            else
            {
                ServiceCertThumbprint = GetAppSetting("ServiceCert");
                ServiceCertDN = GetAppSetting("ServiceCertInfo");
                ClientCertThumbprint = GetAppSetting("ClientCert");
                ClientCertDN = GetAppSetting("ClientCertInfo");
            }
        }
        

        /// <summary>
        /// Sends a salary declaration. It returns null when a certificate is not chosen, when no
        /// proxy can be built, or when any caught error occurs; caught errors are shown to the
        /// user, not thrown. The ref parameter passes a request loaded from xmlFile back to the
        /// caller for later steps.
        /// </summary>
        public DeclareSalaryResponse DeclareSalaryRequest(string xmlFile, ref DeclareSalaryRequest Request)
        {
            if (!ChooseAllCertificate()) return null;
            
            _ActProxy = GetElmProxy();
            if (_ActProxy == null) return null;
            
            // A request passed in wins over the file. The file is read only when no request was
            // given and the file exists; if neither holds, null goes on to the proxy.
            if (Request == null && File.Exists(xmlFile)) 
            {
                Request = ElmUtils.DeclareSalaryRequestFromFile(xmlFile);
            }

            DeclareSalaryResponse Response = null;
            // The inner try catches the message-security error and the outer one catches service
            // faults. The typed FaultException<SalaryDeclarationFaultType> must come before the
            // plain FaultException: the generic type derives from it, and C# rejects a general
            // catch placed before a more specific one.
            try
            {
                try
                {
                    
                    Response = _ActProxy.DeclareSalary(Request);
                }
                catch (MessageSecurityException MSEE)
                {
                    MessageBox.Show(MSEE.Message, "Transmission error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                }
            }
            catch (FaultException<SalaryDeclarationFaultType> faultException)
            {
                showSalaryDeclarationFault(faultException);
            }
            catch (System.ServiceModel.FaultException fe)
            {
                MessageBox.Show(fe.Message, "SOAPFault", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (XmlSchemaValidationException xve)
            {
                MessageBox.Show(xve.Message, "Validation Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return Response;
        }

        /// <summary>
        /// Sends a contract synchronization, returning null on failure just like
        /// DeclareSalaryRequest. A request taken from a file is stored as a salary declaration, so
        /// the file is loaded with the declaration loader and its four parts are copied into a new
        /// contract request.
        /// </summary>
        public SynchronizeContractResponse SynchronizeContractRequest(string RequestFromFile, ref SynchronizeContractRequest Request)
        {
            if (!ChooseAllCertificate()) return null;
            
            _ActProxy = GetElmProxy();
            if (_ActProxy == null) return null;

            if (Request == null && File.Exists(RequestFromFile))
            {
                DeclareSalaryRequest Salary = ElmUtils.DeclareSalaryRequestFromFile(RequestFromFile);

                // Job, RequestContext, SalaryDeclaration and Substitution are assigned from the
                // loaded declaration, and the new request is written back to the caller through
                // the ref parameter.
                Request = new SynchronizeContractRequest();
                Request.Job = Salary.Job;
                Request.RequestContext = Salary.RequestContext;
                Request.SalaryDeclaration = Salary.SalaryDeclaration;
                Request.Substitution = Salary.Substitution;

            }

            SynchronizeContractResponse Response = null;
            try
            {
                try
                {
                    Response = _ActProxy.SynchronizeContract(Request);
                }
                catch (MessageSecurityException MSEE)
                {
                    MessageBox.Show(MSEE.Message, "Transmission error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                }
            }
            catch (FaultException<SalaryDeclarationFaultType> faultException)
            {
                showSalaryDeclarationFault(faultException);
            }
            catch (System.ServiceModel.FaultException fe)
            {
                MessageBox.Show(fe.Message, "SOAPFault", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (XmlSchemaValidationException xve)
            {
                MessageBox.Show(xve.Message, "Validation Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return Response;
        }

        /// <summary>
        /// Asks for the processing state of a sent declaration by job key. Unlike the send methods,
        /// it also shows a generic message when an online call produced no response.
        /// </summary>
        public GetStatusFromDeclareSalaryResponse StatusFromDeclareSalaryRequest(GetStatusFromDeclareSalaryRequest Request)
        {
            if (!ChooseAllCertificate()) return null;
            
            _ActProxy = GetElmProxy();
            if (_ActProxy == null) return null;

            GetStatusFromDeclareSalaryResponse Response = null;
            try
            {
                try
                {
                    Response = _ActProxy.GetStatusFromDeclareSalary(Request);
                }
                catch (MessageSecurityException MSEE)
                {
                    MessageBox.Show(MSEE.Message, "Transmission error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                }
            }
            catch (FaultException<SalaryDeclarationFaultType> faultException)
            {
                showSalaryDeclarationFault(faultException);
            }
            catch (System.ServiceModel.FaultException fe)
            {
                MessageBox.Show(fe.Message, "SOAPFault", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (XmlSchemaValidationException xve)
            {
                MessageBox.Show(xve.Message, "Validation Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // The message appears only for an online proxy; with an offline proxy a null result is
            // the expected outcome and stays silent. It also follows any error box from the
            // catches above, since those leave Response null.
            if (Response == null && _ActProxy.Online)
            {
                MsgNullResponsed();
            }

            return Response;
        }

        /// <summary>
        /// Fetches the result of a declaration for one institution; the caller puts that
        /// institution's identity and credentials into Request.Domain. Besides the shared catches,
        /// it also reports an InvalidOperationException from the proxy call.
        /// </summary>
        public GetResultFromDeclareSalaryResponse ResultFromDeclareSalaryRequest(GetResultFromDeclareSalaryRequest Request)
        {
            if (!ChooseAllCertificate()) return null;

            _ActProxy = GetElmProxy();
            if (_ActProxy == null) return null;

            GetResultFromDeclareSalaryResponse Response = null;
            try
            {
                try
                {
                    Response = _ActProxy.GetResultFromDeclareSalary(Request);
                }
                catch (MessageSecurityException MSEE)
                {
                    MessageBox.Show(MSEE.Message, "Transmission error: MessageSecurityException", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (InvalidOperationException IOE)
                {
                    MessageBox.Show(IOE.Message, "Transmission error: InvalidOperationException", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                }
            }
            catch (FaultException<SalaryDeclarationFaultType> faultException)
            {
                showSalaryDeclarationFault(faultException);
            }
            catch (System.ServiceModel.FaultException fe)
            {
                MessageBox.Show(fe.Message, "SOAPFault", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (XmlSchemaValidationException xve)
            {
                MessageBox.Show(xve.Message, "Validation Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            if (Response == null && _ActProxy.Online)
            {
                MsgNullResponsed();
            }

            return Response;
        }

        /// <summary>
        /// Status query for a contract synchronization, handled exactly like
        /// StatusFromDeclareSalaryRequest.
        /// </summary>
        public GetStatusFromSynchronizeContractResponse StatusFromSynchronizeContractRequest(GetStatusFromSynchronizeContractRequest Request)
        {
            if (!ChooseAllCertificate()) return null;
            
            _ActProxy = GetElmProxy();
            if (_ActProxy == null) return null;

            GetStatusFromSynchronizeContractResponse Response = null;
            try
            {
                try
                {
                    Response = _ActProxy.GetStatusFromSynchronizeContract(Request);
                }
                catch (MessageSecurityException MSEE)
                {
                    MessageBox.Show(MSEE.Message, "Transmission error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                }
            }
            catch (FaultException<SalaryDeclarationFaultType> faultException)
            {
                showSalaryDeclarationFault(faultException);
            }
            catch (System.ServiceModel.FaultException fe)
            {
                MessageBox.Show(fe.Message, "SOAPFault", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (XmlSchemaValidationException xve)
            {
                MessageBox.Show(xve.Message, "Validation Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            if (Response == null && _ActProxy.Online)
            {
                MsgNullResponsed();
            }

            return Response;
        }

        /// <summary>
        /// Result query for a contract synchronization, handled like
        /// ResultFromDeclareSalaryRequest, including the extra InvalidOperationException catch.
        /// </summary>
        public GetResultFromSynchronizeContractResponse ResultFromSynchronizeContractRequest(GetResultFromSynchronizeContractRequest Request)
        {
            if (!ChooseAllCertificate()) return null;
            
            _ActProxy = GetElmProxy();
            if (_ActProxy == null) return null;
                
	        GetResultFromSynchronizeContractResponse Response = null;
            try
            {
                try
                {
                    Response = _ActProxy.GetResultFromSynchronizeContract(Request);
                }
                catch (MessageSecurityException MSEE)
                {
                    MessageBox.Show(MSEE.Message, "Transmission error: MessageSecurityException", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (InvalidOperationException IOE)
                {
                    MessageBox.Show(IOE.Message, "Transmission error: InvalidOperationException", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                }
            }
            catch (FaultException<SalaryDeclarationFaultType> faultException)
            {
                showSalaryDeclarationFault(faultException);
            }
            catch (System.ServiceModel.FaultException fe)
            {
                MessageBox.Show(fe.Message, "SOAPFault", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (XmlSchemaValidationException xve)
            {
                MessageBox.Show(xve.Message, "Validation Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            if (Response == null && _ActProxy.Online)
            {
	            MsgNullResponsed();
            }

            return Response;
        }

        /// <summary>
        /// Shared text for an online call that ended without a response.
        /// </summary>
        private void MsgNullResponsed()
        {
            MessageBox.Show("Bei der Datenübertragung ist ein Fehler aufgetreten. Versuche es später bitte noch einmal.", "Daten übertragungsfehler (Null Responsed)", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        #region Certificates

        /// <summary>
        /// Returns true when both thumbprints are present, asking the user for each missing one
        /// without saving the choice. With ProtectionLevel.None no certificate is needed and the
        /// check passes at once. The service certificate is asked for first, and cancelling it
        /// returns false before the client dialog is shown.
        /// </summary>
        private bool ChooseAllCertificate()
        {
            if (_EncryptSignLevel == ProtectionLevel.None) return true;
          
            if (String.IsNullOrEmpty(ServiceCertThumbprint)) ChooseServiceCertificate(false);
            if (String.IsNullOrEmpty(ServiceCertThumbprint)) return false;

            if (String.IsNullOrEmpty(ClientCertThumbprint)) ChooseClientCertificate(false);
            if (String.IsNullOrEmpty(ClientCertThumbprint)) return false;

            return true;
        }

        /// <summary>
        /// Picks the endpoint and reference address for the current environment. A ServiceURL or
        /// TEST_ServiceURL config entry can then replace the endpoint only; the reference address
        /// keeps the table value.
        /// </summary>
        public void SetBrirelioURL()
        {
            if (_IsTestServerURL)
            {
                EndpointAddress = BrirelioURL[1];  // Test server PIV
                RefappsAddress  = RefAppURL[1];    // Test server RefApps
            }
            else
            {
                EndpointAddress = BrirelioURL[0];  // Prod server PIV
                RefappsAddress  = RefAppURL[0];    // Prod server RefApps
            }

            // The settings ServiceURL and TEST_ServiceURL of ELM_Transmitter.Config point the
            // client at another distributor of that environment.
            string ServiceURL = GetAppSetting(_IsTestServerURL ? "TEST_ServiceURL" : "ServiceURL");
            // An empty or missing setting keeps the table value, because GetAppSetting returns an
            // empty string in both cases.
            if (!String.IsNullOrEmpty(ServiceURL)) EndpointAddress = ServiceURL;
        }

        #endregion

        #region GetProxy

        /// <summary>
        /// Builds a new proxy from the current fields: validation handler, protection, logging,
        /// online flag, file names, certificates, endpoint and optional web proxy. Returns null
        /// when a certificate cannot be set and the user cancels the replacement dialog, or when a
        /// custom web proxy has no host.
        /// </summary>
        private ElmProxy GetElmProxy()
        {
            ElmProxy proxy = new ElmProxy();
            
            // Each validation event becomes a ValidateInfos entry holding only the message. The
            // list is the instance field, so messages from every proxy of this instance collect
            // together.
            proxy.ValidationHandler = delegate(object sender, ValidationEventArgs args)
            {
                ValidateInfos infos = new ValidateInfos();
                infos.Message = args.Message;
                _ValidateInfosObj.Add(infos);
            };

            // Settings are copied when the proxy is built, and changing the fields later does not
            // affect it. That is why TestDatenübertragung sets ProtectionLevel on the proxy
            // itself.
            proxy.ProtectionLevel = _EncryptSignLevel;
            proxy.LogMessages     = _IsLogMessages;
            proxy.Online          = _IsOnlineBetrieb;

            // The static paths are copied as they are at this moment; a file-name method called
            // after GetElmProxy does not reach this proxy.
            proxy.RequestFilename  = RequestXmlFullPath;
            proxy.ResponseFilename = ResponseXmlFullPath;

            try
            {
                // The client certificate is looked up by thumbprint in the personal store. An
                // empty thumbprint skips the lookup; that happens when ProtectionLevel.None let
                // ChooseAllCertificate pass without certificates.
                if (!String.IsNullOrEmpty(ClientCertThumbprint)) 
                    proxy.SetClientCertificate(_defaultStoreLocation, StoreName.My, X509FindType.FindByThumbprint, ClientCertThumbprint);

            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "SetClientCertificate Exception", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                
                // If the lookup throws, the user may choose another client certificate. A
                // successful choice only updates the thumbprint field, so it takes effect on the
                // next GetElmProxy call; this proxy goes on without a client certificate set here.
                // Cancelling returns null and aborts the operation.
                string RetClientCertDN = ChooseClientCertificate(false);
                if (String.IsNullOrEmpty(RetClientCertDN)) return null;
            }

            try
            {
                // The service certificate comes from the TrustedPeople store of the same location,
                // and a failure is handled the same way as for the client certificate above.
                if (!String.IsNullOrEmpty(ServiceCertThumbprint)) 
                    proxy.SetServiceCertificate(_defaultStoreLocation, StoreName.TrustedPeople, X509FindType.FindByThumbprint, ServiceCertThumbprint);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "SetServiceCertificate Exception", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                
                string RetServiceCertDN = ChooseServiceCertificate(false);
                if (String.IsNullOrEmpty(RetServiceCertDN)) return null;
            }

            // EndpointAddress comes from SetBrirelioURL; before Init it is still the production
            // entry at index 0.
            proxy.Uri = new UriBuilder(EndpointAddress).Uri;

            // TransportProxy is set through the type name, so it is static state shared beyond
            // this proxy. When _DefaultProxy is true it is not touched, and any earlier setting
            // stays in place.
            if (!_DefaultProxy)
            {
                if (String.IsNullOrEmpty(_ProxyHost))
                {
                    MessageBox.Show("Invalid Proxy Host", "WebProxy Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }
                else
                {
                    // The second argument makes local addresses bypass the proxy. Explicit
                    // credentials are used when a user name is given; otherwise the logged-on
                    // user's default network credentials are sent.
                    WebProxy webProxy = new WebProxy(_ProxyHost, true);

                    if (!String.IsNullOrEmpty(_ProxyUsername))
                    {
                        webProxy.Credentials = new NetworkCredential(_ProxyUsername, _ProxyPassword);
                    }
                    else
                    {
                        webProxy.Credentials = CredentialCache.DefaultNetworkCredentials;
                    }
                    ElmProxy.TransportProxy = webProxy;
                }
            }

            return proxy;
        }
        #endregion

        public string GetRequestFileName()
        {
            return RequestXmlFullPath;
        }
        
        public string GetResponseFileName()
        {
            return ResponseXmlFullPath;
        }

        /// <summary>
        /// Keeps only the file name of the given path and places it in both folders, so request and
        /// response share one name. For example, a path ending in Lohn\X.xml gives Request\X.xml
        /// and Response\X.xml under the mandant folder.
        /// </summary>
        public void SetUserInputReqResFileName(string FileName)
        {
            string Filename = Path.GetFileName(FileName);
            RequestXmlFullPath  = RequestXmlPath  + Filename;
            ResponseXmlFullPath = ResponseXmlPath + Filename;
        }

        /// <summary>
        /// Names the step-1 files &lt;yyyyMMdd&gt;-&lt;id&gt;_1.xml in both folders. With UniqueId
        /// A7 the request becomes Request\&lt;yyyyMMdd&gt;-A7_1.xml. Without an id, the current
        /// millisecond (0 to 999) takes its place, so two calls on the same day can get the same
        /// name.
        /// </summary>
        public void SetRequesResponseFileName(string UniqueId)
        {
            DateTime DT = DateTime.Now;
            string YMD = DT.ToString("yyyyMMdd");
            string HNZ = DT.Millisecond.ToString();

            if (String.IsNullOrEmpty(UniqueId))
            {
                RequestXmlFullPath  = RequestXmlPath  + YMD + "-" + HNZ + "_" + "1" + ".xml";
                ResponseXmlFullPath = ResponseXmlPath + YMD + "-" + HNZ + "_" + "1" + ".xml";


            }
            else
            {
                RequestXmlFullPath  = RequestXmlPath  + YMD + "-" + UniqueId + "_" + "1" + ".xml";
                ResponseXmlFullPath = ResponseXmlPath + YMD + "-" + UniqueId + "_" + "1" + ".xml";
            }
        }

        /// <summary>
        /// Later steps (status "2", result "3…", offline "1EIV") get their files next to the step-1
        /// file by reusing its base name with a new suffix.
        /// </summary>
        public void ChangeRequesResponseFileName(string RequestFileName, string Type)
        {
            string FileName = Path.GetFileNameWithoutExtension(RequestFileName);
            if (FileName.Contains('_') == false) FileName += "_";
            // Everything after the last underscore is the step suffix and is replaced. For
            // example, <date>-A7_1 with Type 2 gives <date>-A7_2.xml. A name with no underscore,
            // such as abc, first gets one appended above and becomes abc_2.xml.
            string NewFileName = FileName.Substring(0, FileName.LastIndexOf('_')) + "_" + Type + ".xml";

            // Any file already at the new request or response name is deleted, so each step starts
            // without a leftover file of that name.
            RequestXmlFullPath = RequestXmlPath + "\\" + NewFileName;
            if (File.Exists(RequestXmlFullPath))  File.Delete(RequestXmlFullPath);

            ResponseXmlFullPath = ResponseXmlPath + "\\" + NewFileName;
            if (File.Exists(ResponseXmlFullPath)) File.Delete(ResponseXmlFullPath);
        }

        public string GetEndpointAddress()
        {
            return EndpointAddress;
        }

        public string GetRefappsAddress()
        {
            return RefappsAddress;
        }

        public string GetClientCertDN()
        {
            return ClientCertDN;
        }



        /// <summary>
        /// Lets the user pick a personal certificate and makes it the client certificate only if it
        /// has a private key. Returns its subject, or an empty string after an error message when
        /// the dialog is cancelled or the key is missing. With SaveSeting the subject and
        /// thumbprint are written to config under the TEST_ or plain keys.
        /// </summary>
        public string ChooseClientCertificate(bool SaveSeting)
        {
            X509Store store = new X509Store(StoreName.My, ELM_Transmitter._defaultStoreLocation);
            // Read-only access is enough because the store is only browsed; it is closed again as
            // soon as the dialog returns.
            store.Open(OpenFlags.ReadOnly);

            StoreDialog dialog = new StoreDialog(store);
            X509Certificate2 cert = dialog.SelectCertificate(IntPtr.Zero, "Select client certificate", "Client certificate");


            store.Close();
            if (cert == null)
            {
                MessageBox.Show("Invalid Certificate", "Invalid certificate", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }
            else if (!cert.HasPrivateKey)
            {
                // A certificate without a private key is rejected, and the previous client
                // thumbprint and subject stay as they were.
                MessageBox.Show("Certificate has no private key associated", "Invalid certificate", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";

            }
            else
            {
                ClientCertDN = cert.Subject;
                ClientCertThumbprint = cert.Thumbprint;
                if (SaveSeting)
                {
                    if (_IsTestServerURL)
                    {
                        SetAppSetting("TEST_ClientCertInfo", ClientCertDN);
                        SetAppSetting("TEST_ClientCert", ClientCertThumbprint);
                    }
                    else
                    {
                        SetAppSetting("ClientCertInfo", ClientCertDN);
                        SetAppSetting("ClientCert", ClientCertThumbprint);
                    }
                }
                return ClientCertDN;
            }
        }

        public string GetServiceCertDN()
        {
            return ServiceCertDN;
        }

        /// <summary>
        /// Same flow as ChooseClientCertificate over the TrustedPeople store, but with no
        /// private-key test, and a cancelled dialog returns an empty string without any message.
        /// </summary>
        public string ChooseServiceCertificate(bool SaveSeting)
        {
            X509Store store = new X509Store(StoreName.TrustedPeople, ELM_Transmitter._defaultStoreLocation);
            store.Open(OpenFlags.ReadOnly);

            StoreDialog dialog = new StoreDialog(store);
            X509Certificate2 cert = dialog.SelectCertificate(IntPtr.Zero, "Select service certificate", "Service certificate");


            store.Close();
            if (cert == null)
            {
                return "";
            }
            else
            {
                ServiceCertDN = cert.Subject;
                ServiceCertThumbprint = cert.Thumbprint;
                if (SaveSeting)
                {
                    if (_IsTestServerURL)
                    {
                        SetAppSetting("TEST_ServiceCertInfo", ServiceCertDN);
                        SetAppSetting("TEST_ServiceCert", ServiceCertThumbprint);
                    }
                    else
                    {
                        SetAppSetting("ServiceCertInfo", ServiceCertDN);
                        SetAppSetting("ServiceCert", ServiceCertThumbprint);
                    }
                }
                return ServiceCertDN;
            }
        }

        #region SetELMTransmitter.Config

        /// <summary>
        /// Reads ELM_Transmitter.Config from the program data config folder and returns the third
        /// semicolon field of the last line whose first field equals Key. A missing file or key
        /// yields an empty string. For example, the line ServiceCert;;AB12 splits into ServiceCert,
        /// an empty field and AB12, so AB12 is returned.
        /// </summary>
        public string GetAppSetting(string Key)
        {
            string ConfigFile = Program.m_ProgramDataSageDataConfigLohn + "\\" + "ELM_Transmitter.Config";
            if (!File.Exists(ConfigFile)) return "";

            string line = "";
            string RetValue = "";
            List<string> list = new List<string>();

            System.IO.StreamReader file = new System.IO.StreamReader(ConfigFile);
            while ((line = file.ReadLine()) != null)
            {
                list.Add(line);
            }
            file.Close();

            // The loop does not stop at the first match, so when a key appears twice the later
            // line wins. Lines with fewer than three fields are skipped, and a value that itself
            // contains a semicolon is cut at that semicolon.
            for (int i = 0; i < list.Count; i++)
            {
                string[] Ary = list[i].Split(";".ToCharArray());
                if (Ary.Count() > 2)
                {
                    if (Ary[0] == Key)
                    {
                        RetValue = Ary[2];
                    }
                }
            }

            return RetValue;
        }

        /// <summary>
        /// Updates or adds a Key;;Value line, creating an empty config file first if none exists,
        /// then rewrites the whole file. Every line with a matching key is replaced, so duplicates
        /// all get the new value. Lines with fewer than three fields are written back unchanged.
        /// </summary>
        public void SetAppSetting(string Key, string Value)
        {
            string ConfigFile = Program.m_ProgramDataSageDataConfigLohn + "\\" + "ELM_Transmitter.Config";
            if (!File.Exists(ConfigFile))
            {
                // OpenWrite creates the file and the stream is closed at once, so the reader below
                // opens an existing, empty file.
                FileStream fsNew = File.OpenWrite(ConfigFile);
                fsNew.Close();
            }

            string line = "";
            List<string> list = new List<string>();

            System.IO.StreamReader file = new System.IO.StreamReader(ConfigFile);
            while ((line = file.ReadLine()) != null)
            {
                list.Add(line);
            }
            file.Close();

            bool IsKey = false;
            for (int i = 0; i < list.Count; i++)
            {
                string[] Ary = list[i].Split(";".ToCharArray());
                if (Ary.Count() > 2)
                {
                    if (Ary[0] == Key)
                    {
                        list[i] = Key + ";;" + Value;
                        IsKey = true;
                    }
                }
            }

            if (!IsKey)
            {
                list.Add(Key + ";;" + Value);
            }

            // A StreamWriter opened on a path overwrites the file. All lines go back in their
            // original order, with a newly added key last.
            System.IO.StreamWriter fileNew = new System.IO.StreamWriter(ConfigFile);
            for (int i = 0; i < list.Count(); i++)
            {
                fileNew.WriteLine(list[i]);
            }
            fileNew.Close();
        }

        #endregion

        /// <summary>
        /// Formats a typed salary-declaration fault into one message: the fault string, the fault
        /// state code, then each error, warning and info notification in that order. Notification
        /// groups that are null are left out.
        /// </summary>
        private static void showSalaryDeclarationFault(FaultException<SalaryDeclarationFaultType> sdFault)
        {
            SalaryDeclarationFaultType sdFaultDetail = sdFault.Detail;
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("FaultString: " + sdFault.Message);
            sb.AppendLine("FaultState.Code: " + sdFaultDetail.FaultState.Code);
            if (sdFaultDetail.FaultState.Error != null)
            {
                sb.Append(GetNotifications(sdFaultDetail.FaultState.Error, "Error"));
            }
            if (sdFaultDetail.FaultState.Warning != null)
            {
                sb.Append(GetNotifications(sdFaultDetail.FaultState.Warning, "Warning"));
            }
            if (sdFaultDetail.FaultState.Info != null)
            {
                sb.Append(GetNotifications(sdFaultDetail.FaultState.Info, "Info"));
            }

            MessageBox.Show(sb.ToString(), "SalaryDeclarationFault", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Deletes the current request file, response file or both, as named by the static paths.
        /// With AskUser the user must confirm, and the question shows only the request file name
        /// even when both are deleted. File.Delete does not throw for a file that does not exist.
        /// </summary>
        private void DeleteRequestResponseFiles(bool Request, bool Response, bool AskUser = false)
        {
            if (AskUser)
            {
                DialogResult DlgRes = MessageBox.Show("Fehlerhafte XML-Dateien löschen?\n" + GetRequestFileName(), "SalaryDeclarationFault", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (DlgRes != DialogResult.Yes) return;
            }

            if (Request) File.Delete(GetRequestFileName());
            if (Response) File.Delete(GetResponseFileName());
        }

        /// <summary>
        /// Writes four lines per notification: the given type label, the quality level, the
        /// description and the description code.
        /// </summary>
        private static String GetNotifications(NotificationType1[] notifications, string type)
        {
            StringBuilder sb = new StringBuilder();
            foreach (NotificationType1 notification in notifications)
            {
                sb.AppendLine("Type: " + type);
                sb.AppendLine("Notification.QualityLevel: " + notification.QualityLevel);
                sb.AppendLine("Notification.Description: " + notification.Description);
                sb.AppendLine("Notification.DescriptionCode: " + notification.DescriptionCode.ToString());
            }
            return sb.ToString();
        }

        /// <summary>
        /// Returns true only when three certificates are found in the current user's stores, one
        /// each in TrustedPeople, My and AuthRoot, each matched by a fixed subject substring. Any
        /// exception while opening or reading a store is shown and yields false.
        /// </summary>
        public bool TestIsCertificatesInstalled()
        {
            X509Store StoreTrustedPeople = new X509Store(StoreName.TrustedPeople, StoreLocation.CurrentUser);
            X509Store StoreMy            = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            X509Store StoreAuthRoot      = new X509Store(StoreName.AuthRoot, StoreLocation.CurrentUser);
            
            bool result_My = false;
            bool result_TP = false;
            bool result_AR = false;

            try
            {
                // Each loop stops at the first match, and each store is closed before the next one
                // is opened.
                StoreTrustedPeople.Open(OpenFlags.ReadWrite);
                foreach (X509Certificate2 cert in StoreTrustedPeople.Certificates)
                {
                    if (cert.Subject.Contains("C=CH, O=Brirelio, CN=Distributor"))
                    {
                        result_TP = true;
                        break;
                    }
                }
                StoreTrustedPeople.Close();

                StoreMy.Open(OpenFlags.ReadWrite);
                foreach (X509Certificate2 cert in StoreMy.Certificates)
                {
                    if (cert.Subject.Contains("CN=Sage 50 Extra Lohn"))
                    {
                        result_My = true;
                        break;
                    }
                }
                StoreMy.Close();

                StoreAuthRoot.Open(OpenFlags.ReadWrite);
                foreach (X509Certificate2 cert in StoreAuthRoot.Certificates)
                {
                    if (cert.Subject.Contains("OU=Brirelio Transmitter Certificate Authority"))
                    {
                        result_AR = true;
                        break;
                    }
                }
                StoreAuthRoot.Close();
            }
            catch(Exception Exc)
            {
                MessageBox.Show(Exc.Message, "TestIsCertificatesInstalled", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
        
            if (result_My == false || result_TP == false || result_AR == false) return false;
            return true;
        }

        /// <summary>
        /// Pings the service and checks that the client and server clocks differ by at most three
        /// minutes. No certificate selection happens here, and the proxy is switched to
        /// ProtectionLevel.None after it is built. Returns true only when a reply arrived within
        /// tolerance; ShowMsg controls only the success message.
        /// </summary>
        public bool TestDatenübertragung(bool ShowMsg)
        {
            _ActProxy = GetElmProxy();
            if (_ActProxy == null) return false;

            // The protection level is changed on the proxy, not on the field, so _EncryptSignLevel
            // for later operations stays as it was.
            _ActProxy.ProtectionLevel = ProtectionLevel.None;

            bool RetValue = false;

            PingRequest Request = new PingRequest();
            // The client time put into the request is the one compared with the server's reply
            // below, so the measured difference includes the round-trip time.
            Request.SystemDateTime = DateTime.Now;

            try
            {
                PingResponse Response = null;
                try
                {
                    Response = _ActProxy.Ping(Request);
                }
                finally
                {
                }

                if (Response != null)
                {
                    DateTime Server = Response.SystemDateTime;
                    DateTime Client = Request.SystemDateTime;

                    // Absolute difference in minutes. For example, client 10:00:00 and server
                    // 10:03:30 give 3.5, which exceeds 3 and returns false with a warning; a
                    // difference of 2.9 passes.
                    double minutes = Math.Abs(Client.Subtract(Server).TotalMinutes);
                    if (minutes > 3) // after three minutes there can be a problem
                    {
                        MessageBox.Show("ACHTUNG: Der Zeitunterschied zwischen dem Client und Server ist der Toleranzwert (3 Minuten) überschritten.\n\nServer: " + Server + "\nClient: " + Client + "\nDifferenz: " + minutes.ToString(), "Ping", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        RetValue = false;
                    }
                    else
                    {
                        if (ShowMsg) MessageBox.Show("Der Zeitunterschied zwischen dem Client und Server ist in Ordnung.\n\nServer: " + Server + "\nClient: " + Client + "\nDifferenz: " + minutes.ToString(), "Ping", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        RetValue = true;
                    }
                }
                else
                {
                    // A null reply leaves RetValue false.
                    MessageBox.Show("Offline: Keine antwort vom server erhalten!", "Ping", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // Both working files named on the proxy are deleted after a reply or a null reply.
                // They are not deleted when a fault is caught below, because the exception jumps
                // past these lines.
                File.Delete(_ActProxy.RequestFilename);
                File.Delete(_ActProxy.ResponseFilename);
            }
            catch (System.ServiceModel.FaultException fe)
            {
                MessageBox.Show(fe.Message, "SOAPFault", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (XmlSchemaValidationException xve)
            {
                MessageBox.Show(xve.Message, "Validation Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return RetValue;
        }

        /// <summary>
        /// Runs the interoperability check: it sends the fixed umlaut string and two decimal
        /// operands, then checks the echoed text and arithmetic in the reply. Results are only
        /// shown to the user; nothing is returned. On success both working files are deleted,
        /// without a reply only the request file is, and on a reported mismatch both are kept.
        /// </summary>
        public void TestInteroperabilitaet()
        {
            if (!ChooseAllCertificate()) return;
          
            _ActProxy = GetElmProxy();
            if (_ActProxy == null) return;

            CheckInteroperabilityRequest Request = GetCheckInteroperabilityRequest();
            if (Request == null) { return; }

            try
            {
                CheckInteroperabilityResponse Response = null;
                try
                {
                    Response = _ActProxy.CheckInteroperability(Request);
                }
                finally
                {
                }

                if (Response != null)
                {
                    StringBuilder I13yErrorString = new StringBuilder();
                    
                    // Five independent checks, each adding one line on failure: the server's two
                    // flags, the echoed text against the lowercased original, and the sum and
                    // difference against the locally computed values. For example, with a second
                    // operand of 10.50 the sum must be exactly 999000000010.50.
                    if (!Response.UmlautStringIsCorrect) I13yErrorString.AppendLine("- UmlautString is not correct: " + UmlautString);
                    if (!Response.FirstOperandIsCorrect) I13yErrorString.AppendLine("- FirstOperand is not correct: " + FirstOperand.ToString());
                    if (!UmlautString.ToLower().Equals(Response.UmlautString)) I13yErrorString.AppendLine("- Received UmlautString is not correct: " + Response.UmlautString);
                    if ((FirstOperand + SecondOperand) != Response.AdditionResult) I13yErrorString.AppendLine("- AdditionResult is not correct: " + Response.AdditionResult.ToString());
                    if ((FirstOperand - SecondOperand) != Response.SubtractionResult) I13yErrorString.AppendLine("- SubtractionResult is not correct: " + Response.SubtractionResult.ToString());
                    
                    // An empty error text means every check passed.
                    if (String.IsNullOrEmpty(I13yErrorString.ToString()))
                    {
                        MessageBox.Show("CheckInteroperability operation successfully executed." +
                            "\r\n\r\nText: " + Response.UmlautString + 
                            "\r\nAdd.: " + Response.AdditionResult.ToString() + 
                            "\r\nSub.: " + Response.SubtractionResult.ToString(), "CheckInteroperability", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        File.Delete(_ActProxy.RequestFilename);
                        File.Delete(_ActProxy.ResponseFilename);
                    }
                    else MessageBox.Show(I13yErrorString.ToString(),"CheckInteroperability Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    // The whole span in minutes. The sign shows which clock is ahead, which is why
                    // Math.Abs is applied before the 30-minute check.
                    int offset = (int)Response.SystemDateTime.Subtract(DateTime.Now).TotalMinutes;
                    // The int cast truncates toward zero: a difference of 30.9 minutes becomes 30
                    // and gives no warning, while -45.6 becomes -45 and does. This warning can
                    // appear even after a reported mismatch.
                    if (Math.Abs(offset) > 30) // one can adjust the threshold here, but 30 minutes seems reasonable
                        MessageBox.Show(String.Format("Please check your system time. We've measured a time difference of {0} minutes.", offset), "Time Difference Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                    if (!_ActProxy.Online)
                    {
                        // Without a reply, the request file is deleted in both branches; only the
                        // message differs between offline mode and a failed online call.
                        MessageBox.Show("Offline: CheckInteroperability operation ignored.", "CheckInteroperability", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        File.Delete(_ActProxy.RequestFilename);
                    }
                    else
                    {
                        MessageBox.Show("Check Interoperability operation failed .", "CheckInteroperability Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        File.Delete(_ActProxy.RequestFilename);
                    }
            }
            catch (MessageSecurityException)
            {
            }
            catch (System.ServiceModel.FaultException fe)
            {
                MessageBox.Show(fe.Message, "SOAPFault", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (XmlSchemaValidationException xve)
            {
                MessageBox.Show(xve.Message, "Validation Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds the check request from the fixed fields and the user's second operand. The input
        /// is trimmed, parsed and reformatted to two decimal places, and unparseable input becomes
        /// 0.00; for example, 10.567 is stored as 10.57. MonitoringID comes from the dialog, so
        /// Init must have run.
        /// </summary>
        private CheckInteroperabilityRequest GetCheckInteroperabilityRequest()
        {
            UserInputSecondOperand = UserInputSecondOperand.Trim();
            decimal SecondOperandDeci = 0;
            decimal.TryParse(UserInputSecondOperand, out SecondOperandDeci);
            // The hint tests the text, not the number: it appears when there is no dot or fewer
            // than two digits after the first dot (10 or 10.5, but not 10.50). The value is used
            // either way.
            string[] Ary = UserInputSecondOperand.Split(".".ToCharArray());
            if (Ary.Length < 2 || Ary[1].Length < 2) MessageBox.Show("Dezimalzahlen sollen immer 2 Nachkommastellen haben: 0.00", "CheckInteroperability", MessageBoxButtons.OK, MessageBoxIcon.Information);

            // Passing the value through the 0.00 format rounds it to two places. SecondOperand,
            // which TestInteroperabilitaet later uses for its expected results, therefore equals
            // the value sent.
            SecondOperand = Convert.ToDecimal(SecondOperandDeci.ToString("0.00"));

            return new CheckInteroperabilityRequest
            {
                UmlautString = UmlautString,
                FirstOperand = FirstOperand,
                SecondOperand = SecondOperand,
                SystemDateTime = System.DateTime.Now,
                MonitoringID = DLG.GetMonitoringID()
            };
        }

        /// <summary>
        /// Loads the request XML file, appends a JobKeyResponsed element holding the job key under
        /// the root, and saves the file. The salary response's key is used when that response is
        /// present, otherwise the contract response's; with both null the file is left untouched.
        /// </summary>
        public void AppendJobKeyToRequestXml(string xmlFile, DeclareSalaryResponse SalaryResponse, SynchronizeContractResponse ContractResponse)
        {
            string JobKey = "";

            if (SalaryResponse != null) JobKey = SalaryResponse.JobKey;
            else if (ContractResponse != null) JobKey = ContractResponse.JobKey;
            else return;

            XmlDocument doc = new XmlDocument();
            doc.Load(xmlFile);
            XmlNode docNode = doc.DocumentElement;

            // The wrapper element is created in a namespace equal to its own name, while the
            // JobKey child is created with no namespace, so the two end up in different namespaces
            // in the saved file.
            XmlNode childNode = doc.CreateNode(XmlNodeType.Element, "JobKeyResponsed", "JobKeyResponsed");
            docNode.AppendChild(childNode);

            XmlElement JobKeyElement = doc.CreateElement("JobKey");
            JobKeyElement.InnerText = JobKey;
            childNode.AppendChild(JobKeyElement);
            
            doc.Save(xmlFile);
        }

        /// <summary>
        /// Appends a JobStateCompletionAndResult element to the XML file with one entry per AHVAVS
        /// and BVGLPP institution. Each entry holds the institution reference, key, password, URL,
        /// expiry and an empty status. A null response leaves the file untouched.
        /// </summary>
        public void XmlAppendAllJobStateResponsed(string xmlFile, GetStatusFromDeclareSalaryResponse Response)
        {
            if (Response == null) return;

            XmlDocument doc = new XmlDocument();
            doc.Load(xmlFile);
            XmlNode docNode = doc.DocumentElement;

            // The plausibility item must be a PlausibleNotificationsType, and every job-state item
            // a SuccessResponseType with completion data; otherwise these casts and property reads
            // throw.
            PlausibleNotificationsType State = (PlausibleNotificationsType)Response.PlausibilityState.Item;
            SuccessResponseType SR = null;
            int i = 0;
            XmlElement JobStateElement = null;

            XmlNode childNode = doc.CreateNode(XmlNodeType.Element, "JobStateCompletionAndResult", "JobStateCompletionAndResult");
            docNode.AppendChild(childNode);

            // The null check is part of the loop condition, so a missing array produces no
            // entries.
            for (i = 0; (State.JobState.AHVAVS != null && i < State.JobState.AHVAVS.Length); i++)
            {
                SR = (SuccessResponseType)State.JobState.AHVAVS[i].Item;

                JobStateElement = doc.CreateElement("JobState_AHVAVS", "JobState_AHVAVS");
                AppendTextElement(JobStateElement, "Institution", State.JobState.AHVAVS[i].institutionIDRef);
                AppendTextElement(JobStateElement, "Key", SR.CompletionAndResult.Credentials.Key);
                AppendTextElement(JobStateElement, "Password", SR.CompletionAndResult.Credentials.Password);
                AppendTextElement(JobStateElement, "Url", SR.CompletionAndResult.Completion.Url);
                // The expiry is written as the current culture's short date and short time,
                // separated by a space.
                AppendTextElement(JobStateElement, "ExpiryDate", SR.CompletionAndResult.Completion.ExpiryDate.ToShortDateString() + " " + SR.CompletionAndResult.Completion.ExpiryDate.ToShortTimeString());
                AppendTextElement(JobStateElement, "Status", "");
                childNode.AppendChild(JobStateElement);
            }

            for (i = 0; (State.JobState.BVGLPP != null && i < State.JobState.BVGLPP.Length); i++)
            {
                SR = (SuccessResponseType)State.JobState.BVGLPP[i].Item;

                JobStateElement = doc.CreateElement("JobState_BVGLPP", "JobState_BVGLPP");
                AppendTextElement(JobStateElement, "Institution", State.JobState.BVGLPP[i].institutionIDRef);
                AppendTextElement(JobStateElement, "Key", SR.CompletionAndResult.Credentials.Key);
                AppendTextElement(JobStateElement, "Password", SR.CompletionAndResult.Credentials.Password);
                AppendTextElement(JobStateElement, "Url", SR.CompletionAndResult.Completion.Url);
                AppendTextElement(JobStateElement, "ExpiryDate", SR.CompletionAndResult.Completion.ExpiryDate.ToShortDateString() + " " + SR.CompletionAndResult.Completion.ExpiryDate.ToShortTimeString());
                AppendTextElement(JobStateElement, "Status", "");
                childNode.AppendChild(JobStateElement);
            }

            // The remaining institution kinds are cast but not written to the file; the casts
            // still throw if an item is not a SuccessResponseType.
            for (i = 0; (State.JobState.FAKCAF != null && i < State.JobState.FAKCAF.Length); i++)
            {
                SR = (SuccessResponseType)State.JobState.FAKCAF[i].Item;
            }

            for (i = 0; (State.JobState.KTGAMC != null && i < State.JobState.KTGAMC.Length); i++)
            {
                SR = (SuccessResponseType)State.JobState.KTGAMC[i].Item;
            }

            if (State.JobState.Statistic != null)
            {
                SR = (SuccessResponseType)State.JobState.Statistic.Item;
            }

            for (i = 0; (State.JobState.UVGLAA != null && i < State.JobState.UVGLAA.Length); i++)
            {
                SR = (SuccessResponseType)State.JobState.UVGLAA[i].Item;
            }

            for (i = 0; (State.JobState.UVGZLAAC != null && i < State.JobState.UVGZLAAC.Length); i++)
            {
                SR = (SuccessResponseType)State.JobState.UVGZLAAC[i].Item;
            }

            doc.Save(xmlFile);
        }

        /// <summary>
        /// Adds a child in the parent's namespace, so children of a JobState entry share its
        /// namespace; a null value is stored as empty text.
        /// </summary>
        private static void AppendTextElement(XmlElement parent, string name, string value)
        {
            XmlElement element = parent.OwnerDocument.CreateElement(name, parent.NamespaceURI);
            element.InnerText = value ?? "";
            parent.AppendChild(element);
        }

        /// <summary>
        /// Serializes any object with XmlSerializer and returns the root element of a new document
        /// loaded from the output. Returns null for a null object or when serialization throws
        /// InvalidOperationException; other exceptions propagate.
        /// </summary>
        public XmlNode SerializeObjectToXmlNode(Object Obj)
        {
            if (Obj == null) return null;

            XmlNode retNode = null;

            // Serialisieren des Objekts
            XmlSerializer serializer = new XmlSerializer(Obj.GetType());
            MemoryStream memoryStream = new MemoryStream();

            try
            {
                try
                {
                    serializer.Serialize(memoryStream, Obj);
                }
                catch (InvalidOperationException)
                {
                    return null;
                }
                // Reset the position of the stream so we can read it
                memoryStream.Position = 0;

                // Load the memorystream into an xmldocument
                XmlDocument retDoc = new XmlDocument();
                retDoc.Load(memoryStream);

                // This node is our serialized object!
                retNode = retDoc.DocumentElement;
            }
            finally
            {
                // The stream is disposed whether serialization succeeded, failed or returned
                // early. The returned node belongs to the loaded document, which no longer needs
                // the stream.
                if (memoryStream != null)
                    memoryStream.Dispose();
            }

            return retNode;
        }

        /// <summary>
        /// Writes the contract request to xmlFile, with the service-types namespace as the default,
        /// replacing any existing file, then confirms with a message. An empty path does nothing.
        /// </summary>
        public void SaveSynchronizeContract(string xmlFile, SynchronizeContractRequest Request)
        {
            if (String.IsNullOrEmpty(xmlFile)) return;
            if (File.Exists(xmlFile)) File.Delete(xmlFile);

            XmlSerializer serializer = new XmlSerializer(typeof(SynchronizeContractRequest), DBclass.NamespaceURI_DeclarationServiceTypes);
            TextWriter textWriter = new StreamWriter(xmlFile);
            serializer.Serialize(textWriter, Request);
            textWriter.Close();
            MessageBox.Show("Datei gespeichert: " + xmlFile, "ELM", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Writes a salary declaration as one DeclareSalary document. RequestContext, Job,
        /// Substitution and SalaryDeclaration are each serialized to their own in-memory document,
        /// and their roots are imported under a new DeclareSalary root in that order. An existing
        /// file is deleted first; an empty path does nothing.
        /// </summary>
        public void SaveSalaryDeclaration(string xmlFile, DeclareSalaryRequest Request)
        {
            if (String.IsNullOrEmpty(xmlFile)) return;
            if (File.Exists(xmlFile)) File.Delete(xmlFile);

            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            // Binding the container namespace to the ct prefix makes the serializer write that
            // prefix, which matches the xmlns:ct declared on the result root.
            ns.Add("ct", DBclass.NamespaceURI_DeclarationContainer);

            XmlSerializer serializer = new XmlSerializer(typeof(RequestContextType));
            MemoryStream memoryStream = new MemoryStream();
            XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, null);
            serializer.Serialize(xmlTextWriter, Request.RequestContext, ns);
            memoryStream.Seek(0, SeekOrigin.Begin);

            XmlDocument doc1 = new XmlDocument();
            doc1.Load(memoryStream);

            XmlSerializer serializer2 = new XmlSerializer(typeof(JobType));
            MemoryStream memoryStream2 = new MemoryStream();
            XmlTextWriter xmlTextWriter2 = new XmlTextWriter(memoryStream2, null);
            serializer2.Serialize(xmlTextWriter2, Request.Job, ns);
            memoryStream2.Seek(0, SeekOrigin.Begin);

            XmlDocument doc2 = new XmlDocument();
            doc2.Load(memoryStream2);

            // Substitution is always serialized, but its root is imported only when
            // Request.Substitution is not null.
            XmlDocument doc3 = new XmlDocument();
            XmlSerializer serializer3 = new XmlSerializer(typeof(SubstitutionType));
            MemoryStream memoryStream3 = new MemoryStream();
            XmlTextWriter xmlTextWriter3 = new XmlTextWriter(memoryStream3, null);
            serializer3.Serialize(xmlTextWriter3, Request.Substitution, ns);
            memoryStream3.Seek(0, SeekOrigin.Begin);
            doc3.Load(memoryStream3);

            XmlSerializer serializer4 = new XmlSerializer(typeof(SalaryDeclarationType));
            MemoryStream memoryStream4 = new MemoryStream();
            XmlTextWriter xmlTextWriter4 = new XmlTextWriter(memoryStream4, null);
            // The default namespace is added only at this point, so the first three parts are
            // written without it and only SalaryDeclaration uses it.
            ns.Add("", DBclass.NamespaceURI_Declaration);
            try
            {
                serializer4.Serialize(xmlTextWriter4, Request.SalaryDeclaration, ns);
            }
            catch (InvalidOperationException IOE)
            {
                MessageBox.Show(IOE.ToString());
            }

            memoryStream4.Seek(0, SeekOrigin.Begin);

            XmlDocument doc4 = new XmlDocument();
            doc4.Load(memoryStream4);

            XmlDocument ResultDoc = new XmlDocument();
            XmlDeclaration Decl = ResultDoc.CreateXmlDeclaration("1.0", "utf-8", null);
            ResultDoc.AppendChild(Decl);
            // The root lives in the service-types namespace and declares the sd and ct prefixes
            // itself, so the imported parts can keep their prefixes.
            XmlElement SalaryDeclarationElement = ResultDoc.CreateElement("DeclareSalary", DBclass.NamespaceURI_DeclarationServiceTypes);
            SalaryDeclarationElement.SetAttribute("xmlns:sd", DBclass.NamespaceURI_Declaration);
            SalaryDeclarationElement.SetAttribute("xmlns:ct", DBclass.NamespaceURI_DeclarationContainer);
            ResultDoc.AppendChild(SalaryDeclarationElement);
            
            XmlNode node1 = ResultDoc.ImportNode(doc1.DocumentElement, true);
            SalaryDeclarationElement.AppendChild(node1);

            XmlNode node2 = ResultDoc.ImportNode(doc2.DocumentElement, true);
            SalaryDeclarationElement.AppendChild(node2);

            XmlNode node3;
            if (Request.Substitution != null)
            {
                node3 = ResultDoc.ImportNode(doc3.DocumentElement, true);
                SalaryDeclarationElement.AppendChild(node3);
            }

            XmlNode node4 = ResultDoc.ImportNode(doc4.DocumentElement, true);
            SalaryDeclarationElement.AppendChild(node4);

            try
            {
                // File.CreateText writes UTF-8, matching the utf-8 declaration. A missing folder
                // is reported and the success message is skipped.
                StreamWriter writer = File.CreateText(xmlFile);
                // The whole document is written as a single line.
                writer.WriteLine(ResultDoc.OuterXml);
                writer.Close();
            }
            catch (System.IO.DirectoryNotFoundException DNFE)
            {
                MessageBox.Show(DNFE.Message, "Save error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            
            MessageBox.Show("Datei gespeichert: " + xmlFile, "ELM", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Creates a PDF of the salaries. It first runs a sign-only offline send of the given
        /// request with no file path, then passes the request and the current request file name to
        /// CreatePdfSalaries. Protection and online mode are restored afterwards, and
        /// DLG.SetIntervalPause(true) is in force for the whole run.
        /// </summary>
        public void LohnmeldungMakePdf(DeclareSalaryRequest SalaryRequest)
        {
            DLG.SetIntervalPause(true);

            // Captured before the send, so the PDF creator gets the request file name in effect
            // for this job.
            string XmlFile = GetRequestFileName();

            System.Net.Security.ProtectionLevel OldProtectionLevel = _EncryptSignLevel;
            bool OldOnline = _IsOnlineBetrieb;

            DeclareSalaryRequest Res = SalaryRequest;
            // GetElmProxy reads these fields inside DeclareSalaryRequest, so they must be set on
            // the fields before the call.
            _EncryptSignLevel = System.Net.Security.ProtectionLevel.Sign;
            _IsOnlineBetrieb = false;
            // With a null file path, DeclareSalaryRequest uses the request object as given; Res is
            // a separate local, so the ref call cannot replace SalaryRequest.
            this.DeclareSalaryRequest(null, ref Res);

            CreatePdfSalaries salaryPDFCreator = new CreatePdfSalaries();
            // The PDF is built from the in-memory request and the file name captured before the
            // send.
            salaryPDFCreator.MakeSalariesPdf(SalaryRequest, XmlFile);

            _EncryptSignLevel = OldProtectionLevel;
            _IsOnlineBetrieb = OldOnline;

            DLG.SetIntervalPause(false);
        }

        /// <summary>
        /// Sends a salary declaration given either as an object or as a file. Online it sends
        /// encrypted and signed, and on success with automatic PIV goes on to fetch the receipt.
        /// Offline it produces an encrypted request file for the user to save and returns null.
        /// After the parameter check, every return path lifts the dialog pause set at the start.
        /// </summary>
        public DeclareSalaryResponse UCase1_LohnmeldungSenden(DeclareSalaryRequest Request, string RequestFromFile)
        {
            if (Request == null && String.IsNullOrEmpty(RequestFromFile))
            {
                MessageBox.Show("Parameter Error: UCase1_LohnmeldungSenden", "ELM", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            DLG.SetIntervalPause(true);

            // The step-1 file name set before this call; the offline path checks it and the final
            // success message shows it.
            string XmlFile = GetRequestFileName();
            DeclareSalaryResponse Response = null;

            // The first pass runs with Sign only when offline and with EncryptAndSign when online.
            if (_IsOnlineBetrieb == false) _EncryptSignLevel = ProtectionLevel.Sign;
            else _EncryptSignLevel = ProtectionLevel.EncryptAndSign;
            Response = this.DeclareSalaryRequest(RequestFromFile, ref Request);

            //------- Offline: save the encrypted file and exit. -------------------------------
            if (_IsOnlineBetrieb == false)
            {
                // The offline path continues only if the first pass left a request file at the
                // step-1 name. The names then move to the 1EIV suffix for a second, encrypted
                // pass, and the file from that pass is offered in a save dialog.
                if (File.Exists(XmlFile))
                {
                    // For example, <date>-A7_1 becomes <date>-A7_1EIV; any existing file with that
                    // name is deleted first.
                    ChangeRequesResponseFileName(GetRequestFileName(), "1EIV");
                    _EncryptSignLevel = ProtectionLevel.EncryptAndSign;
                    Response = this.DeclareSalaryRequest(RequestFromFile, ref Request);
                    string XmlFile2 = GetRequestFileName();

                    DialogResult dialogResult = DialogResult.None;
                    SaveFileDialog saveFileDlg = new SaveFileDialog();
                    saveFileDlg.Filter = "XML documents (*.xml)|*.xml";
                    saveFileDlg.DefaultExt = "xml";
                    saveFileDlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    saveFileDlg.FileName = Path.GetFileName(XmlFile2);
                    dialogResult = saveFileDlg.ShowDialog();

                    if (dialogResult == DialogResult.OK && !String.IsNullOrEmpty(saveFileDlg.FileName))
                    {
                        // The dialog has asked before an existing target is replaced.
                        File.Copy(XmlFile2, saveFileDlg.FileName, true);
                        // The working copy is removed only after a confirmed save; cancelling the
                        // dialog leaves it in the Request folder.
                        File.Delete(XmlFile2);
                        MessageBox.Show("Offline-Betrieb. ELM-Daten gespeichert: " + saveFileDlg.FileName, "ELM", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                DLG.SetIntervalPause(false);
                return null;
            }

            // No response while online means a send that failed in security, validation or a
            // caught error. The collected validation messages are shown, or a certificate hint
            // when there are none, and the user may then delete the files.
            if (Response == null)
            {
                if (_IsOnlineBetrieb)
                {
                    DLG.SetIntervalPause(false);

                    string ret = "";
                    string targetNamespace = "SalaryDeclaration:";
                    // Each message is cut just after the first SalaryDeclaration: marker, which is
                    // 18 characters long. If a message lacks the marker, IndexOf returns -1 and
                    // the first 17 characters are removed instead.
                    foreach (ValidateInfos validateInfos in _ValidateInfosObj) ret += validateInfos.Message.Remove(0, validateInfos.Message.IndexOf(targetNamespace) + targetNamespace.Length) + "\n\n";
                    if (String.IsNullOrEmpty(ret)) ret = "Bei der Nachrichtensicherheitsüberprüfung ist ein Fehler aufgetreten. Zertifikate überprüfen.";

                    MessageBox.Show(ret, "Validate error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // The user is asked before the request and response files are deleted;
                    // declining keeps both.
                    DeleteRequestResponseFiles(true, true, true);
                }
                return null;
            }

            // A job key means the service accepted the job. Without automatic PIV nothing more
            // happens here, and the key is returned in the response for a later receipt fetch.
            if (!String.IsNullOrEmpty(Response.JobKey))
            {
                if (_IsAutomaticPIV)
                {
                    // The response file is deleted but the step-1 request file is kept.
                    DeleteRequestResponseFiles(false, true, false);
                    // Auto sleep.
                    System.Threading.Thread.Sleep(1000);
                    // The names move to the _2 suffix after the pause, so the status query in
                    // UCase2 uses the _2 files.
                    ChangeRequesResponseFileName(GetRequestFileName(), "2");
                    this.UCase2_LohnmeldungQuitungAbholen(Request, Response.JobKey);
                }
            }
            else
            {
                // A response without a job key is returned after both working files are deleted,
                // and without the success message.
                DeleteRequestResponseFiles(true, true, false);
                DLG.SetIntervalPause(false);
                return Response;
            }

            MessageBox.Show("ELM-Daten gesendet und gespeichert: " + XmlFile, "ELM", MessageBoxButtons.OK, MessageBoxIcon.Information);
            DLG.SetIntervalPause(false);
            return Response;
        }

        /// <summary>
        /// Builds a status request from the declaration's request context and the job key,
        /// appending a random part to the RequestID, and sends it. An unfinished job is reported to
        /// the user but still returned. The request file of this step is deleted afterwards; the
        /// response file is kept.
        /// </summary>
        public GetStatusFromDeclareSalaryResponse UCase2_LohnmeldungQuitungAbholen(DeclareSalaryRequest Request, string ResponseJobKey)
        {
            if (Request == null || String.IsNullOrEmpty(ResponseJobKey))
            {
                MessageBox.Show("Parameter Error: Parameter Error: UCase2_LohnmeldungQuitungAbholen", "ELM", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            GetStatusFromDeclareSalaryRequest ResponseLohnmeldungQuitungRequest = new GetStatusFromDeclareSalaryRequest();
            ResponseLohnmeldungQuitungRequest.RequestContext = Request.RequestContext;
            ResponseLohnmeldungQuitungRequest.RequestContext.RequestID = ResponseLohnmeldungQuitungRequest.RequestContext.RequestID + ElmUtils.GetRandomRequestID();
            ResponseLohnmeldungQuitungRequest.JobKey = ResponseJobKey;
            GetStatusFromDeclareSalaryResponse Response = StatusFromDeclareSalaryRequest(ResponseLohnmeldungQuitungRequest);
            if (Response != null && !Response.JobFinished)
            {
                MessageBox.Show("Status in Bearbeitung.\nVersuche es später bitte noch einmal.", "ELM", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            DeleteRequestResponseFiles(true, false, false);
            return Response;
        }

        /// <summary>
        /// Opens the completion web page for each institution of the kind named by NodeName whose
        /// receipt entry is a success and passes IsOkForCompletion. Institutions is a semicolon
        /// list of institution references, or * for all. Error entries are shown through
        /// ScanQuittungError. Returns false only for bad input or an unusable receipt; failures for
        /// single institutions still return true.
        /// </summary>
        public bool UCase3_LohnmeldungCompletionAufrufen(DeclareSalaryRequest Request, GetStatusFromDeclareSalaryResponse QuitungResponse, string NodeName, string Institutions)
        {
            if (Request == null || QuitungResponse == null || QuitungResponse.PlausibilityState == null)
            {
                MessageBox.Show("Parameter Error: UCase3_LohnmeldungCompletionAufrufen", "Lohnmeldung freigeben", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (!QuitungResponse.JobFinished)
            {
                MessageBox.Show("Status in Bearbeitung. Quittung ungültig. (JobFinished)", "Lohnmeldung freigeben", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // Only a PlausibleNotificationsType receipt carries job states; any other item type is
            // treated as an invalid receipt.
            if (QuitungResponse.PlausibilityState == null || QuitungResponse.PlausibilityState.Item.GetType() != typeof(PlausibleNotificationsType))
            {
                MessageBox.Show("Quittung ungültig. (JobFinished or Error)", "Lohnmeldung freigeben", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            int i = 0;
            string InstitutionIDRef = "";
            // A trailing semicolon is added so each reference can be tested as ref; within the
            // list: A1;B2 becomes A1;B2; and reference B2 matches. The test is a substring match,
            // so a reference that is a suffix of a listed one, such as 2 within B2;, matches too.
            if (!Institutions.EndsWith(";")) Institutions += ";";
            PlausibleNotificationsType State = (PlausibleNotificationsType)QuitungResponse.PlausibilityState.Item;
            SuccessResponseType SR = null;

            // NodeName is part of each loop condition, so only the loop for the matching kind
            // runs; the others exit before their first pass.
            for (i = 0; (NodeName == "AHV-IDRef" && State.JobState.AHVAVS != null && i < State.JobState.AHVAVS.Length); i++)
            {
                SR = null;
                if (State.JobState.AHVAVS[i].Item.GetType() == typeof(SuccessResponseType))
                {
                    SR = (SuccessResponseType)State.JobState.AHVAVS[i].Item;
                    InstitutionIDRef = State.JobState.AHVAVS[i].institutionIDRef;
                    if (Institutions == "*;" || Institutions.Contains(InstitutionIDRef + ";"))
                    {
                     if (IsOkForCompletion(SR))
                     {
                       Login_WebCompletionAufrufen(SR.CompletionAndResult.Completion.Url, SR.CompletionAndResult.Credentials.Key, SR.CompletionAndResult.Credentials.Password);
                     }
                    }
                }
                else ScanQuittungError(State.JobState.AHVAVS[i].Item);
            }

            for (i = 0; (NodeName == "BVG-IDRef" && State.JobState.BVGLPP != null && i < State.JobState.BVGLPP.Length); i++)
            {
                SR = null;
                if (State.JobState.BVGLPP[i].Item.GetType() == typeof(SuccessResponseType))
                {
                    SR = (SuccessResponseType)State.JobState.BVGLPP[i].Item;
                    InstitutionIDRef = State.JobState.BVGLPP[i].institutionIDRef;
                    if (Institutions == "*;" || Institutions.Contains(InstitutionIDRef + ";"))
                    {
                     if (IsOkForCompletion(SR))
                     {
                       Login_WebCompletionAufrufen(SR.CompletionAndResult.Completion.Url, SR.CompletionAndResult.Credentials.Key, SR.CompletionAndResult.Credentials.Password);
                     }
                    }
                }
                else ScanQuittungError(State.JobState.BVGLPP[i].Item);
            }

            for (i = 0; (NodeName == "FAK-IDRef" && State.JobState.FAKCAF != null && i < State.JobState.FAKCAF.Length); i++)
            {
                SR = null;
                if (State.JobState.FAKCAF[i].Item.GetType() == typeof(SuccessResponseType))
                {
                    SR = (SuccessResponseType)State.JobState.FAKCAF[i].Item;
                    InstitutionIDRef = State.JobState.FAKCAF[i].institutionIDRef;
                    if (Institutions == "*;" || Institutions.Contains(InstitutionIDRef + ";"))
                    {
                     if (IsOkForCompletion(SR))
                     {
                       Login_WebCompletionAufrufen(SR.CompletionAndResult.Completion.Url, SR.CompletionAndResult.Credentials.Key, SR.CompletionAndResult.Credentials.Password);
                     }
                    }
                }
                else ScanQuittungError(State.JobState.FAKCAF[i].Item);
            }

            for (i = 0; (NodeName == "KTG-IDRef" && State.JobState.KTGAMC != null && i < State.JobState.KTGAMC.Length); i++)
            {
                SR = null;
                if (State.JobState.KTGAMC[i].Item.GetType() == typeof(SuccessResponseType))
                {
                    SR = (SuccessResponseType)State.JobState.KTGAMC[i].Item;
                    InstitutionIDRef = State.JobState.KTGAMC[i].institutionIDRef;
                    if (Institutions == "*;" || Institutions.Contains(InstitutionIDRef + ";"))
                    {
                     if (IsOkForCompletion(SR))
                     {
                       Login_WebCompletionAufrufen(SR.CompletionAndResult.Completion.Url, SR.CompletionAndResult.Credentials.Key, SR.CompletionAndResult.Credentials.Password);
                     }
                    }
                }
                else ScanQuittungError(State.JobState.KTGAMC[i].Item);
            }

            // Statistik nur einmal vorhanden. Für alle Institutionen. Keine Institutionen Ref-ID.
            if (NodeName == "Statistic-IDRef" && State.JobState.Statistic != null)
            {
                SR = null;
                if (State.JobState.Statistic.Item.GetType() == typeof(SuccessResponseType))
                {
                    SR = (SuccessResponseType)State.JobState.Statistic.Item;
                    // The statistic entry has no institution reference, so the institution name
                    // from its addressee context is matched against the list instead.
                    InstitutionIDRef = SR.AddresseeContext.InstitutionName;
                    if (Institutions == "*;" || Institutions.Contains(InstitutionIDRef + ";"))
                    {
                     if (IsOkForCompletion(SR))
                     {
                       Login_WebCompletionAufrufen(SR.CompletionAndResult.Completion.Url, SR.CompletionAndResult.Credentials.Key, SR.CompletionAndResult.Credentials.Password);
                     }
                    }
                }
                else ScanQuittungError(State.JobState.Statistic.Item);
            }

            for (i = 0; (NodeName == "Lohnausweis-IDRef" && State.JobState.Tax != null && i < State.JobState.Tax.Length); i++)
            {
                // Keine Freigabe bei Lohnausweisen.
                break;
            }

            for (i = 0; (NodeName == "QST-IDRef" && State.JobState.TaxAtSource != null && i < State.JobState.TaxAtSource.Length); i++)
            {
                SR = null;
                if (State.JobState.TaxAtSource[i].Item.GetType() == typeof(SuccessResponseType))
                {
                    SR = (SuccessResponseType)State.JobState.TaxAtSource[i].Item;
                    InstitutionIDRef = State.JobState.TaxAtSource[i].institutionIDRef;
                    if (Institutions == "*;" || Institutions.Contains(InstitutionIDRef + ";"))
                    {
                     if (IsOkForCompletion(SR))
                     {
                       Login_WebCompletionAufrufen(SR.CompletionAndResult.Completion.Url, SR.CompletionAndResult.Credentials.Key, SR.CompletionAndResult.Credentials.Password);
                     }
                    }
                }
                else ScanQuittungError(State.JobState.TaxAtSource[i].Item);
            }

            for (i = 0; (NodeName == "UVG-IDRef" && State.JobState.UVGLAA != null && i < State.JobState.UVGLAA.Length); i++)
            {
                SR = null;
                if (State.JobState.UVGLAA[i].Item.GetType() == typeof(SuccessResponseType))
                {
                    SR = (SuccessResponseType)State.JobState.UVGLAA[i].Item;
                    InstitutionIDRef = State.JobState.UVGLAA[i].institutionIDRef;
                    if (Institutions == "*;" || Institutions.Contains(InstitutionIDRef + ";"))
                    {
                     if (IsOkForCompletion(SR))
                     {
                       Login_WebCompletionAufrufen(SR.CompletionAndResult.Completion.Url, SR.CompletionAndResult.Credentials.Key, SR.CompletionAndResult.Credentials.Password);
                     }
                    }
                }
                else ScanQuittungError(State.JobState.UVGLAA[i].Item);
            }

            for (i = 0; (NodeName == "UVGZ-IDRef" && State.JobState.UVGZLAAC != null && i < State.JobState.UVGZLAAC.Length); i++)
            {
                SR = null;
                if (State.JobState.UVGZLAAC[i].Item.GetType() == typeof(SuccessResponseType))
                {
                    SR = (SuccessResponseType)State.JobState.UVGZLAAC[i].Item;
                    InstitutionIDRef = State.JobState.UVGZLAAC[i].institutionIDRef;
                    if (Institutions == "*;" || Institutions.Contains(InstitutionIDRef + ";"))
                    {
                     if (IsOkForCompletion(SR))
                     {
                       Login_WebCompletionAufrufen(SR.CompletionAndResult.Completion.Url, SR.CompletionAndResult.Credentials.Key, SR.CompletionAndResult.Credentials.Password);
                     }
                    }
                }
                else ScanQuittungError(State.JobState.UVGZLAAC[i].Item);
            }
            return true;
        }

        /// <summary>
        /// Decides whether a success entry can be completed online. A null entry, or one with
        /// neither CompletionAndResult nor Result, is invalid. With CompletionAndResult it needs
        /// credentials with key and password, a URL, and an expiry not yet passed. With only a
        /// Result that carries credentials, completion is not needed and false comes with a notice;
        /// a Result without credentials returns true.
        /// </summary>
        bool IsOkForCompletion(SuccessResponseType SuccessResponse)
        {
            if (SuccessResponse == null)
            {
                MessageBox.Show("Parameter Error: SuccessResponse is null", "ELM", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (SuccessResponse.CompletionAndResult == null && SuccessResponse.Result == null)
            {
                MessageBox.Show("Error: Quittung ungültig. (CompletionAndResult)", "ELM", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (SuccessResponse.CompletionAndResult != null)
            {
                if (SuccessResponse.CompletionAndResult.Credentials == null)
                {
                    MessageBox.Show("Error: Quittung ungültig. (CompletionAndResult)", "ELM", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                if (String.IsNullOrEmpty(SuccessResponse.CompletionAndResult.Credentials.Key) || String.IsNullOrEmpty(SuccessResponse.CompletionAndResult.Credentials.Password))
                {
                    MessageBox.Show("Error: Login und Passwort ungültig. (CompletionAndResult/Credentials)", "ELM", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                if (String.IsNullOrEmpty(SuccessResponse.CompletionAndResult.Completion.Url))
                {
                    MessageBox.Show("Error: Login-URL ungültig. (CompletionAndResult)", "ELM", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            
                // An expiry earlier than the current local time refuses the entry; an expiry equal
                // to now still passes.
                if (SuccessResponse.CompletionAndResult.Completion.ExpiryDate < DateTime.Now)
                {
                    MessageBox.Show("Status Error: Wartezeit abgelaufen. (Completion.ExpiryDate)"  +
                        "\nAblaufzeit: " + SuccessResponse.CompletionAndResult.Completion.ExpiryDate.ToShortDateString() + " - " + SuccessResponse.CompletionAndResult.Completion.ExpiryDate.ToShortTimeString(), "ELM", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false; 
                }
            }
            else if (SuccessResponse.Result != null)
            {
                if (SuccessResponse.Result.Credentials != null)
                {
                    MessageBox.Show("Info: Freigabe ist nicht erforderlich. (Result/Credentials only)", "ELM", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Appends the credentials to the completion URL as key and password query parameters and
        /// starts the process named iexplore with it. It returns true once the process has been
        /// started.
        /// </summary>
        bool Login_WebCompletionAufrufen(string URL, string CredentialsKey, string CredentialsPassword)
        {
            // A URL with no query gets ?key=, and one that already has a ? gets &key=. Both values
            // are escaped, so a key a b is sent as a%20b.
            if (URL.Contains("?")) URL += "&key=";
            else                   URL += "?key=";

            URL += System.Uri.EscapeDataString(CredentialsKey);
            URL += "&password=";
            URL += System.Uri.EscapeDataString(CredentialsPassword);

            Process inetProc = new Process();
            inetProc.EnableRaisingEvents = false;
            inetProc.StartInfo.FileName = "iexplore";
            // The URL is wrapped in quotes so it stays one argument. Any quote inside it is
            // percent-encoded first, so it cannot end the argument early.
            inetProc.StartInfo.Arguments = "\"" + URL.Replace("\"", "%22") + "\"";
            inetProc.Start();

            return true;
        }


        


        /// <summary>
        /// Queries the result for each selected institution of the kind named by NodeName.
        /// Institutions come from the original request, and receipt entry i is read for institution
        /// i, so both arrays must be in the same order and the job state at least as long. Each
        /// selected institution gets its own request, file suffix and call; only the last response
        /// is returned, or null if none was made.
        /// </summary>
        public GetResultFromDeclareSalaryResponse UCase4_LohnmeldungResultatAbfragen(DeclareSalaryRequest Request, GetStatusFromDeclareSalaryResponse QuitungResponse, string NodeName, string Institutions)
        {
            if (Request == null || QuitungResponse == null || QuitungResponse.PlausibilityState == null)
            {
                MessageBox.Show("Parameter Error: UCase4_LohnmeldungResultatAbfragen", "ELM", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            if (!QuitungResponse.JobFinished)
            {
                MessageBox.Show("Status in Bearbeitung. Quittung ungültig. (JobFinished)", "ELM", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            GetResultFromDeclareSalaryRequest ResultAbfrageRequest  = null;
            GetResultFromDeclareSalaryResponse ResultAbfrageResponse = null;

            PlausibleNotificationsType State = (PlausibleNotificationsType)QuitungResponse.PlausibilityState.Item;
            // The cast above already throws for an item of another type; this line only covers a
            // null item.
            if (State == null) return ResultAbfrageResponse;
            
            string InstitutionIDRef = "";
            if (!Institutions.EndsWith(";")) Institutions += ";";

            int i = 0;
            SuccessResponseType SR = null;

            if (NodeName == "AHV-IDRef" && State.JobState != null && State.JobState.AHVAVS != null)
            {
                for (i = 0; i < Request.SalaryDeclaration.Company.Institutions.AHVAVS.Length; i++)
                {
                    // The list is matched against the institution ID from the request, not against
                    // the job state's reference.
                    InstitutionIDRef = Request.SalaryDeclaration.Company.Institutions.AHVAVS[i].institutionID;
                    if (Institutions == "*;" || Institutions.Contains(InstitutionIDRef + ";"))
                    {
                        ResultAbfrageRequest = new GetResultFromDeclareSalaryRequest();
                        ResultAbfrageRequest.RequestContext = Request.RequestContext;
                        // RequestID gets a random part appended for each request, so consecutive
                        // queries carry different IDs.
                        ResultAbfrageRequest.RequestContext.RequestID = ResultAbfrageRequest.RequestContext.RequestID + ElmUtils.GetRandomRequestID();

                        AHVAVSIdentificationType AHVAVSIdentification = new AHVAVSIdentificationType();
                        AHVAVSIdentification.Institution = new AHVAVSCustomerIdentificationConsumerType();
                        AHVAVSIdentification.Institution.AKCCBranchNumber = Request.SalaryDeclaration.Company.Institutions.AHVAVS[i].AKCCBranchNumber;
                        AHVAVSIdentification.Institution.AKCCCustomerNumber = Request.SalaryDeclaration.Company.Institutions.AHVAVS[i].AKCCCustomerNumber;
                        AHVAVSIdentification.Institution.AKCCSubNumber = Request.SalaryDeclaration.Company.Institutions.AHVAVS[i].AKCCSubNumber;
                        AHVAVSIdentification.Institution.Comment = Request.SalaryDeclaration.Company.Institutions.AHVAVS[i].Comment;

                        // Identification fields come from the request, and key and password from
                        // the receipt entry at the same index. An error entry is shown and
                        // skipped; an entry without credentials is skipped after
                        // ValidateLoginInfos has shown its message.
                        if (State.JobState.AHVAVS[i].Item.GetType() != typeof(SuccessResponseType))
                        {
                            ScanQuittungError(State.JobState.AHVAVS[i].Item);
                        }
                        else
                        {
                            SR = ValidateLoginInfos((SuccessResponseType)State.JobState.AHVAVS[i].Item);
                            if (SR == null) continue;

                            AHVAVSIdentification.Key = SR.CompletionAndResult.Credentials.Key;
                            AHVAVSIdentification.Password = SR.CompletionAndResult.Credentials.Password;
                            ResultAbfrageRequest.Domain = new DomainIdentificationType();
                            ResultAbfrageRequest.Domain.Item = AHVAVSIdentification;
                            // Each institution gets its own file pair, e.g. <date>-A7_3AHV1.xml
                            // for reference AHV1, so results for several institutions do not
                            // overwrite each other. The request file is deleted after the call and
                            // the response file is kept.
                            ChangeRequesResponseFileName(GetRequestFileName(), "3" + InstitutionIDRef);
                            ResultAbfrageResponse = this.ResultFromDeclareSalaryRequest(ResultAbfrageRequest);

                            DeleteRequestResponseFiles(true, false, false);
                        }
                    }
                }
            }

            if (NodeName == "BVG-IDRef" && State.JobState != null && State.JobState.BVGLPP != null)
            {
                for (i = 0; i < Request.SalaryDeclaration.Company.Institutions.BVGLPP.Length; i++)
                {
                    InstitutionIDRef = Request.SalaryDeclaration.Company.Institutions.BVGLPP[i].institutionID;
                    if (Institutions == "*;" || Institutions.Contains(InstitutionIDRef + ";"))
                    {
                        ResultAbfrageRequest = new GetResultFromDeclareSalaryRequest();
                        ResultAbfrageRequest.RequestContext = Request.RequestContext;
                        ResultAbfrageRequest.RequestContext.RequestID = ResultAbfrageRequest.RequestContext.RequestID + ElmUtils.GetRandomRequestID();

                        BVGLPPIdentificationType BVGLPPIdentification = new BVGLPPIdentificationType();
                        BVGLPPIdentification.Institution = new BaseCustomerIdentificationMultiConsumerType();
                        BVGLPPIdentification.Institution.ContractIdentity = Request.SalaryDeclaration.Company.Institutions.BVGLPP[i].ContractIdentity;
                        BVGLPPIdentification.Institution.CustomerIdentity = Request.SalaryDeclaration.Company.Institutions.BVGLPP[i].CustomerIdentity;
                        BVGLPPIdentification.Institution.InsuranceCompanyName = Request.SalaryDeclaration.Company.Institutions.BVGLPP[i].InsuranceCompanyName;
                        BVGLPPIdentification.Institution.InsuranceID = Request.SalaryDeclaration.Company.Institutions.BVGLPP[i].InsuranceID;
                        BVGLPPIdentification.Institution.Comment = Request.SalaryDeclaration.Company.Institutions.BVGLPP[i].Comment;

                        if (State.JobState.BVGLPP[i].Item.GetType() != typeof(SuccessResponseType))
                        {
                            ScanQuittungError(State.JobState.BVGLPP[i].Item);
                        }
                        else
                        {
                            SR = ValidateLoginInfos((SuccessResponseType)State.JobState.BVGLPP[i].Item);
                            if (SR == null) continue;

                            BVGLPPIdentification.Key = SR.CompletionAndResult.Credentials.Key;
                            BVGLPPIdentification.Password = SR.CompletionAndResult.Credentials.Password;
                            ResultAbfrageRequest.Domain = new DomainIdentificationType();
                            ResultAbfrageRequest.Domain.Item = BVGLPPIdentification;
                            ChangeRequesResponseFileName(GetRequestFileName(), "3" + InstitutionIDRef);
                            ResultAbfrageResponse = this.ResultFromDeclareSalaryRequest(ResultAbfrageRequest);

                            DeleteRequestResponseFiles(true, false, false);
                        }
                    }
                }
            }

            if (NodeName == "FAK-IDRef" && State.JobState != null && State.JobState.FAKCAF != null)
            {
                for (i = 0; i < Request.SalaryDeclaration.Company.Institutions.FAKCAF.Length; i++)
                {
                    InstitutionIDRef = Request.SalaryDeclaration.Company.Institutions.FAKCAF[i].institutionID;
                    if (Institutions == "*;" || Institutions.Contains(InstitutionIDRef + ";"))
                    {
                        ResultAbfrageRequest = new GetResultFromDeclareSalaryRequest();
                        ResultAbfrageRequest.RequestContext = Request.RequestContext;
                        ResultAbfrageRequest.RequestContext.RequestID = ResultAbfrageRequest.RequestContext.RequestID + ElmUtils.GetRandomRequestID();

                        FAKCAFIdentificationType FAKCAFIdentification = new FAKCAFIdentificationType();
                        FAKCAFIdentification.Institution = new FAKCAFCustomerIdentificationConsumerType();
                        FAKCAFIdentification.Institution.FAKCAFBranchNumber = Request.SalaryDeclaration.Company.Institutions.FAKCAF[i].FAKCAFBranchNumber;
                        FAKCAFIdentification.Institution.FAKCAFCustomerNumber = Request.SalaryDeclaration.Company.Institutions.FAKCAF[i].FAKCAFCustomerNumber;
                        FAKCAFIdentification.Institution.FAKCAFSubNumber = Request.SalaryDeclaration.Company.Institutions.FAKCAF[i].FAKCAFSubNumber;
                        FAKCAFIdentification.Institution.Comment = Request.SalaryDeclaration.Company.Institutions.FAKCAF[i].Comment;

                        if (State.JobState.FAKCAF[i].Item.GetType() != typeof(SuccessResponseType))
                        {
                            ScanQuittungError(State.JobState.FAKCAF[i].Item);
                        }
                        else
                        {
                            SR = ValidateLoginInfos((SuccessResponseType)State.JobState.FAKCAF[i].Item);
                            if (SR == null) continue;

                            FAKCAFIdentification.Key = SR.CompletionAndResult.Credentials.Key;
                            FAKCAFIdentification.Password = SR.CompletionAndResult.Credentials.Password;
                            ResultAbfrageRequest.Domain = new DomainIdentificationType();
                            ResultAbfrageRequest.Domain.Item = FAKCAFIdentification;
                            ChangeRequesResponseFileName(GetRequestFileName(), "3" + InstitutionIDRef);
                            ResultAbfrageResponse = this.ResultFromDeclareSalaryRequest(ResultAbfrageRequest);

                            DeleteRequestResponseFiles(true, false, false);
                        }
                    }
                }
            }

            if (NodeName == "KTG-IDRef" && State.JobState != null && State.JobState.KTGAMC != null)
            {
                for (i = 0; i < Request.SalaryDeclaration.Company.Institutions.KTGAMC.Length; i++)
                {
                    InstitutionIDRef = Request.SalaryDeclaration.Company.Institutions.KTGAMC[i].institutionID;
                    if (Institutions == "*;" || Institutions.Contains(InstitutionIDRef + ";"))
                    {
                        ResultAbfrageRequest = new GetResultFromDeclareSalaryRequest();
                        ResultAbfrageRequest.RequestContext = Request.RequestContext;
                        ResultAbfrageRequest.RequestContext.RequestID = ResultAbfrageRequest.RequestContext.RequestID + ElmUtils.GetRandomRequestID();

                        KTGAMCIdentificationType KTGAMCIdentification = new KTGAMCIdentificationType();
                        KTGAMCIdentification.Institution = new BaseCustomerIdentificationMultiConsumerType();
                        KTGAMCIdentification.Institution.ContractIdentity = Request.SalaryDeclaration.Company.Institutions.KTGAMC[i].ContractIdentity;
                        KTGAMCIdentification.Institution.CustomerIdentity = Request.SalaryDeclaration.Company.Institutions.KTGAMC[i].CustomerIdentity;
                        KTGAMCIdentification.Institution.InsuranceCompanyName = Request.SalaryDeclaration.Company.Institutions.KTGAMC[i].InsuranceCompanyName;
                        KTGAMCIdentification.Institution.InsuranceID = Request.SalaryDeclaration.Company.Institutions.KTGAMC[i].InsuranceID;
                        KTGAMCIdentification.Institution.Comment = Request.SalaryDeclaration.Company.Institutions.KTGAMC[i].Comment;

                        if (State.JobState.KTGAMC[i].Item.GetType() != typeof(SuccessResponseType))
                        {
                            ScanQuittungError(State.JobState.KTGAMC[i].Item);
                        }
                        else
                        {
                            SR = ValidateLoginInfos((SuccessResponseType)State.JobState.KTGAMC[i].Item);
                            if (SR == null) continue;

                            KTGAMCIdentification.Key = SR.CompletionAndResult.Credentials.Key;
                            KTGAMCIdentification.Password = SR.CompletionAndResult.Credentials.Password;
                            ResultAbfrageRequest.Domain = new DomainIdentificationType();
                            ResultAbfrageRequest.Domain.Item = KTGAMCIdentification;
                            ChangeRequesResponseFileName(GetRequestFileName(), "3" + InstitutionIDRef);
                            ResultAbfrageResponse = this.ResultFromDeclareSalaryRequest(ResultAbfrageRequest);

                            DeleteRequestResponseFiles(true, false, false);
                        }
                    }
                }
            }

            if (NodeName == "Statistic-IDRef" && State.JobState != null && State.JobState.Statistic != null)
            {
                // The statistic entry exists once and is queried without institution matching.
                // InstitutionIDRef is still empty here, so the file suffix is just 3. An error
                // entry or missing credentials ends the whole method with null.
                ResultAbfrageRequest = new GetResultFromDeclareSalaryRequest();
                ResultAbfrageRequest.RequestContext = Request.RequestContext;
                ResultAbfrageRequest.RequestContext.RequestID = ResultAbfrageRequest.RequestContext.RequestID + ElmUtils.GetRandomRequestID();
                
                // Statistik nur einmal vorhanden. Keine Institutionen Ref-ID.
                RequestIdentificationBaseType StatisticIdentification = new RequestIdentificationBaseType();
                                
                if (State.JobState.Statistic.Item.GetType() != typeof(SuccessResponseType))
                {
                    ScanQuittungError(State.JobState.Statistic.Item);
                    return null;
                }

                SR = ValidateLoginInfos((SuccessResponseType)State.JobState.Statistic.Item);
                if (SR == null) return null;

                StatisticIdentification.Key = SR.CompletionAndResult.Credentials.Key;
                StatisticIdentification.Password = SR.CompletionAndResult.Credentials.Password;
                ResultAbfrageRequest.Domain = new DomainIdentificationType();
                ResultAbfrageRequest.Domain.Item = StatisticIdentification;
                ChangeRequesResponseFileName(GetRequestFileName(), "3" + InstitutionIDRef);
                ResultAbfrageResponse = this.ResultFromDeclareSalaryRequest(ResultAbfrageRequest);

                DeleteRequestResponseFiles(true, false, false);
            }

            if (NodeName == "Lohnausweis-IDRef" && State.JobState != null && State.JobState.Tax != null)
            {
                // Wage statements have only a receipt, so the user is told and no query is sent.
                MessageBox.Show("Für Lohnausweis gibt nur die Quittung. Resultat Abfrage nicht möglich.", "ELM", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            if (NodeName == "UVG-IDRef" && State.JobState != null && State.JobState.UVGLAA != null)
            {
                for (i = 0; i < Request.SalaryDeclaration.Company.Institutions.UVGLAA.Length; i++)
                {
                    InstitutionIDRef = Request.SalaryDeclaration.Company.Institutions.UVGLAA[i].institutionID;
                    if (Institutions == "*;" || Institutions.Contains(InstitutionIDRef + ";"))
                    {
                        ResultAbfrageRequest = new GetResultFromDeclareSalaryRequest();
                        ResultAbfrageRequest.RequestContext = Request.RequestContext;
                        ResultAbfrageRequest.RequestContext.RequestID = ResultAbfrageRequest.RequestContext.RequestID + ElmUtils.GetRandomRequestID();

                        UVGLAAIdentificationType UVGLAAIdentification = new UVGLAAIdentificationType();
                        UVGLAAIdentification.Institution = new BaseCustomerIdentificationMultiConsumerType();
                        UVGLAAIdentification.Institution.ContractIdentity = Request.SalaryDeclaration.Company.Institutions.UVGLAA[i].ContractIdentity;
                        UVGLAAIdentification.Institution.CustomerIdentity = Request.SalaryDeclaration.Company.Institutions.UVGLAA[i].CustomerIdentity;
                        UVGLAAIdentification.Institution.InsuranceCompanyName = Request.SalaryDeclaration.Company.Institutions.UVGLAA[i].InsuranceCompanyName;
                        UVGLAAIdentification.Institution.InsuranceID = Request.SalaryDeclaration.Company.Institutions.UVGLAA[i].InsuranceID;
                        UVGLAAIdentification.Institution.Comment = Request.SalaryDeclaration.Company.Institutions.UVGLAA[i].Comment;

                        if (State.JobState.UVGLAA[i].Item.GetType() != typeof(SuccessResponseType))
                        {
                            ScanQuittungError(State.JobState.UVGLAA[i].Item);
                        }
                        else
                        {
                            SR = ValidateLoginInfos((SuccessResponseType)State.JobState.UVGLAA[i].Item);
                            if (SR == null) continue;

                            UVGLAAIdentification.Key = SR.CompletionAndResult.Credentials.Key;
                            UVGLAAIdentification.Password = SR.CompletionAndResult.Credentials.Password;
                            ResultAbfrageRequest.Domain = new DomainIdentificationType();
                            ResultAbfrageRequest.Domain.Item = UVGLAAIdentification;
                            ChangeRequesResponseFileName(GetRequestFileName(), "3" + InstitutionIDRef);
                            ResultAbfrageResponse = this.ResultFromDeclareSalaryRequest(ResultAbfrageRequest);

                            DeleteRequestResponseFiles(true, false, false);
                        }
                    }
                }
            }

            if (NodeName == "UVGZ-IDRef" && State.JobState != null && State.JobState.UVGZLAAC != null)
            {
                for (i = 0; i < Request.SalaryDeclaration.Company.Institutions.UVGZLAAC.Length; i++)
                {
                    InstitutionIDRef = Request.SalaryDeclaration.Company.Institutions.UVGZLAAC[i].institutionID;
                    if (Institutions == "*;" || Institutions.Contains(InstitutionIDRef + ";"))
                    {
                        ResultAbfrageRequest = new GetResultFromDeclareSalaryRequest();
                        ResultAbfrageRequest.RequestContext = Request.RequestContext;
                        ResultAbfrageRequest.RequestContext.RequestID = ResultAbfrageRequest.RequestContext.RequestID + ElmUtils.GetRandomRequestID();

                        UVGZLAACIdentificationType UVGZLAACIdentification = new UVGZLAACIdentificationType();
                        UVGZLAACIdentification.Institution = new BaseCustomerIdentificationMultiConsumerType();
                        UVGZLAACIdentification.Institution.ContractIdentity = Request.SalaryDeclaration.Company.Institutions.UVGZLAAC[i].ContractIdentity;
                        UVGZLAACIdentification.Institution.CustomerIdentity = Request.SalaryDeclaration.Company.Institutions.UVGZLAAC[i].CustomerIdentity;
                        UVGZLAACIdentification.Institution.InsuranceCompanyName = Request.SalaryDeclaration.Company.Institutions.UVGZLAAC[i].InsuranceCompanyName;
                        UVGZLAACIdentification.Institution.InsuranceID = Request.SalaryDeclaration.Company.Institutions.UVGZLAAC[i].InsuranceID;
                        UVGZLAACIdentification.Institution.Comment = Request.SalaryDeclaration.Company.Institutions.UVGZLAAC[i].Comment;

                        if (State.JobState.UVGZLAAC[i].Item.GetType() != typeof(SuccessResponseType))
                        {
                            ScanQuittungError(State.JobState.UVGZLAAC[i].Item);
                        }
                        else
                        {
                            SR = ValidateLoginInfos((SuccessResponseType)State.JobState.UVGZLAAC[i].Item);
                            if (SR == null) continue;

                            UVGZLAACIdentification.Key = SR.CompletionAndResult.Credentials.Key;
                            UVGZLAACIdentification.Password = SR.CompletionAndResult.Credentials.Password;
                            ResultAbfrageRequest.Domain = new DomainIdentificationType();
                            ResultAbfrageRequest.Domain.Item = UVGZLAACIdentification;
                            ChangeRequesResponseFileName(GetRequestFileName(), "3" + InstitutionIDRef);
                            ResultAbfrageResponse = this.ResultFromDeclareSalaryRequest(ResultAbfrageRequest);

                            DeleteRequestResponseFiles(true, false, false);
                        }
                    }
                }
            }

            // Tax-at-source institutions are matched by canton ID instead of institution ID.
            if (NodeName == "QST-IDRef" && State.JobState != null && State.JobState.TaxAtSource != null)
            {
                for (i = 0; i < Request.SalaryDeclaration.Company.Institutions.TaxAtSource.Length; i++)
                {
                    InstitutionIDRef = Request.SalaryDeclaration.Company.Institutions.TaxAtSource[i].CantonID.ToString();
                    if (Institutions == "*;" || Institutions.Contains(InstitutionIDRef + ";"))
                    {
                        ResultAbfrageRequest = new GetResultFromDeclareSalaryRequest();
                        ResultAbfrageRequest.RequestContext = Request.RequestContext;
                        ResultAbfrageRequest.RequestContext.RequestID = ResultAbfrageRequest.RequestContext.RequestID + ElmUtils.GetRandomRequestID();

                        TaxAtSourceIdentificationType TaxAtSourceIdentification = new TaxAtSourceIdentificationType();
                        TaxAtSourceIdentification.Institution = new TaxAtSourceCustomerIdentificationConsumerType();
                        TaxAtSourceIdentification.Institution.CantonID = Request.SalaryDeclaration.Company.Institutions.TaxAtSource[i].CantonID;
                        TaxAtSourceIdentification.Institution.CustomerIdentity = Request.SalaryDeclaration.Company.Institutions.TaxAtSource[i].CustomerIdentity;
                        TaxAtSourceIdentification.Institution.PayrollUnit = Request.SalaryDeclaration.Company.Institutions.TaxAtSource[i].PayrollUnit;
                        TaxAtSourceIdentification.Institution.Comment = Request.SalaryDeclaration.Company.Institutions.TaxAtSource[i].Comment;

                        if (State.JobState.TaxAtSource[i].Item.GetType() != typeof(SuccessResponseType))
                        {
                            ScanQuittungError(State.JobState.TaxAtSource[i].Item);
                        }
                        else
                        {
                            SR = ValidateLoginInfos((SuccessResponseType)State.JobState.TaxAtSource[i].Item);
                            if (SR == null) continue;

                            TaxAtSourceIdentification.Key = SR.CompletionAndResult.Credentials.Key;
                            TaxAtSourceIdentification.Password = SR.CompletionAndResult.Credentials.Password;
                            ResultAbfrageRequest.Domain = new DomainIdentificationType();
                            ResultAbfrageRequest.Domain.Item = TaxAtSourceIdentification;
                            // Canton IDs use the suffix 3# (e.g. 3#ZH), which keeps them apart
                            // from the plain 3 used for other institutions.
                            ChangeRequesResponseFileName(GetRequestFileName(), "3#" + InstitutionIDRef);
                            ResultAbfrageResponse = this.ResultFromDeclareSalaryRequest(ResultAbfrageRequest);

                            DeleteRequestResponseFiles(true, false, false);
                        }
                    }
                }
            }

            // Null when no institution matched, when every entry was skipped, or when the last
            // call failed, because each call overwrites the previous response.
            return ResultAbfrageResponse;
        }

        /// <summary>
        /// Sends a contract synchronization the same way UCase1 sends a declaration. Offline it
        /// signs only and offers an encrypted second pass for saving; online it encrypts and signs,
        /// and it fetches the receipt automatically when a job key comes back and automatic PIV is
        /// on.
        /// </summary>
        public SynchronizeContractResponse UCase7_VorabgleichStammdatenSenden(SynchronizeContractRequest Request, string RequestFromFile)
        {
            if (Request == null && String.IsNullOrEmpty(RequestFromFile))
            {
                MessageBox.Show("Parameter Error: UCase7_VorabgleichStammdatenSenden", "ELM", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            
            DLG.SetIntervalPause(true);

            string XmlFile = GetRequestFileName();
            SynchronizeContractResponse Response = null;

            if (_IsOnlineBetrieb == false) _EncryptSignLevel = ProtectionLevel.Sign;
            else _EncryptSignLevel = ProtectionLevel.EncryptAndSign;
            Response = this.SynchronizeContractRequest(RequestFromFile, ref Request);
            
            //------- Offline: save the encrypted file and exit. -------------------------------
            if (_IsOnlineBetrieb == false)
            {
                if (File.Exists(XmlFile))
                {
                    ChangeRequesResponseFileName(GetRequestFileName(), "1EIV");
                    _EncryptSignLevel = ProtectionLevel.EncryptAndSign;
                    Response = this.SynchronizeContractRequest(RequestFromFile, ref Request);
                    string XmlFile2 = GetRequestFileName();

                    DialogResult dialogResult = DialogResult.None;
                    SaveFileDialog saveFileDlg = new SaveFileDialog();
                    saveFileDlg.Filter = "XML documents (*.xml)|*.xml";
                    saveFileDlg.DefaultExt = "xml";
                    saveFileDlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    saveFileDlg.FileName = Path.GetFileName(XmlFile2);
                    dialogResult = saveFileDlg.ShowDialog();

                    if (dialogResult == DialogResult.OK && !String.IsNullOrEmpty(saveFileDlg.FileName))
                    {
                        File.Copy(XmlFile2, saveFileDlg.FileName, true);
                        File.Delete(XmlFile2);
                    }
                }
                DLG.SetIntervalPause(false);
                return null;
            }

            // A response without a response context also counts as failed. Validation messages are
            // shown only when some were collected; otherwise the method returns null with no
            // further message.
            if (Response == null || Response.ResponseContext == null)
            {
                DLG.SetIntervalPause(false);

                if (_ValidateInfosObj.Count > 0)
                {
                    string ret = "";
                    string targetNamespace = "SalaryDeclaration:";
                    foreach (ValidateInfos validateInfos in _ValidateInfosObj) ret += validateInfos.Message.Remove(0, validateInfos.Message.IndexOf(targetNamespace) + targetNamespace.Length) + "\n\n";
                    if (String.IsNullOrEmpty(ret)) ret = "Bei der Nachrichtensicherheitsüberprüfung ist ein Fehler aufgetreten. Zertifikate überprüfen.";

                    MessageBox.Show(ret, "Validate error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    DeleteRequestResponseFiles(true, true, true);
                }
                return null;
            }

            if (!String.IsNullOrEmpty(Response.JobKey))
            {
                if (_IsAutomaticPIV)
                {
                    DeleteRequestResponseFiles(false, true, false);
                    // The rename starts from XmlFile, the step-1 name captured before sending, not
                    // from the current path.
                    ChangeRequesResponseFileName(XmlFile, "2");
                    // Auto sleep.
                    System.Threading.Thread.Sleep(1000);
                    GetStatusFromSynchronizeContractResponse QuitungResponse = UCase8_VorabgleichQuittungAbholen(Request, Response.JobKey);
                    // Unlike UCase1, both working files are deleted after the receipt fetch, and
                    // the receipt itself is not returned.
                    DeleteRequestResponseFiles(true, true, false);
                }
            }
            else
            {
                DeleteRequestResponseFiles(true, true, false);
                DLG.SetIntervalPause(false);
                return Response;
            }

            MessageBox.Show("ELM-Daten gesendet und gespeichert: " + XmlFile, "ELM", MessageBoxButtons.OK, MessageBoxIcon.Information);
            DLG.SetIntervalPause(false);
            return Response;
        }

        /// <summary>
        /// Contract counterpart of UCase2: it builds the status request from the context and job
        /// key, sends it, and deletes the request file of this step.
        /// </summary>
        public GetStatusFromSynchronizeContractResponse UCase8_VorabgleichQuittungAbholen(SynchronizeContractRequest Request, string ResponseJobKey)
        {
            if (Request == null || String.IsNullOrEmpty(ResponseJobKey))
            {
                MessageBox.Show("Parameter Error: UCase8_VorabgleichQuittungAbholen", "ELM", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            GetStatusFromSynchronizeContractRequest SYResponseQuitungRequest = new GetStatusFromSynchronizeContractRequest();
            SYResponseQuitungRequest.RequestContext = Request.RequestContext;
            SYResponseQuitungRequest.RequestContext.RequestID = SYResponseQuitungRequest.RequestContext.RequestID + ElmUtils.GetRandomRequestID();
            SYResponseQuitungRequest.JobKey = ResponseJobKey;
            GetStatusFromSynchronizeContractResponse QuitungResponse = StatusFromSynchronizeContractRequest(SYResponseQuitungRequest);
            
            DeleteRequestResponseFiles(true, false, false);
            return QuitungResponse;
        }

        /// <summary>
        /// Opens the completion page for every AHVAVS and BVGLPP entry of the receipt. Every entry
        /// must be a SuccessResponseType with completion data, since the casts and property reads
        /// throw otherwise, and PlausibilityState must hold a PlausibleNotificationsType.
        /// </summary>
        public bool UCase3_VorabgleichCompletionAufrufen(SynchronizeContractRequest Request, GetStatusFromSynchronizeContractResponse QuitungResponse, string NodeName, string Institutions)
        {
            if (Request == null || QuitungResponse == null)
            {
                MessageBox.Show("Parameter Error: UCase3_VorabgleichCompletionAufrufen", "ELM", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            PlausibleNotificationsType State = (PlausibleNotificationsType)QuitungResponse.PlausibilityState.Item;
            SuccessResponseType SR = null;
            int i = 0;

            for (i = 0; (State.JobState.AHVAVS != null && i < State.JobState.AHVAVS.Length); i++)
            {
                SR = (SuccessResponseType)State.JobState.AHVAVS[i].Item;
                Login_WebCompletionAufrufen(SR.CompletionAndResult.Completion.Url, SR.CompletionAndResult.Credentials.Key, SR.CompletionAndResult.Credentials.Password);
            }

            for (i = 0; (State.JobState.BVGLPP != null && i < State.JobState.BVGLPP.Length); i++)
            {
                SR = (SuccessResponseType)State.JobState.BVGLPP[i].Item;
                Login_WebCompletionAufrufen(SR.CompletionAndResult.Completion.Url, SR.CompletionAndResult.Credentials.Key, SR.CompletionAndResult.Credentials.Password);
            }

            return true;
        }

        /// <summary>
        /// Contract counterpart of UCase4, limited to BVGLPP institutions. It queries each selected
        /// institution in request order, reading the receipt entry at the same index, and stops
        /// after the third failed query. Only the last response is returned.
        /// </summary>
        public GetResultFromSynchronizeContractResponse UCase9_VorabgleichStammdatenAbfragen(SynchronizeContractRequest Request, GetStatusFromSynchronizeContractResponse QuitungResponse, string NodeName, string Institutions)
        {
            if (Request == null || QuitungResponse == null)
            {
                MessageBox.Show("Parameter Error: UCase9_VorabgleichStammdatenAbfragen", "ELM", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            GetResultFromSynchronizeContractRequest ResultAbfrageRequest = null;
            GetResultFromSynchronizeContractResponse ResultAbfrageResponse = null;

            PlausibleNotificationsType State = (PlausibleNotificationsType)QuitungResponse.PlausibilityState.Item;
            if (State == null) return ResultAbfrageResponse;

            string InstitutionIDRef = "";
            if (!Institutions.EndsWith(";")) Institutions += ";";

            int i = 0;
            int ErrorCount = 0;
            SuccessResponseType SR = null;

            if (NodeName == "BVG-IDRef" && State.JobState != null && State.JobState.BVGLPP != null)
            {
                for (i = 0; i < Request.SalaryDeclaration.Company.Institutions.BVGLPP.Length; i++)
                {
                    if (String.IsNullOrEmpty(Institutions)) { break; }

                    InstitutionIDRef = Request.SalaryDeclaration.Company.Institutions.BVGLPP[i].institutionID;
                    if (Institutions == "*;" || Institutions.Contains(InstitutionIDRef + ";"))
                    {
                        ResultAbfrageRequest = new GetResultFromSynchronizeContractRequest();
                        ResultAbfrageRequest.RequestContext = Request.RequestContext;
                        ResultAbfrageRequest.RequestContext.RequestID = ResultAbfrageRequest.RequestContext.RequestID + ElmUtils.GetRandomRequestID();

                        BVGLPPIdentificationType BVGLPPIdentification = new BVGLPPIdentificationType();
                        BVGLPPIdentification.Institution = new BaseCustomerIdentificationMultiConsumerType();
                        BVGLPPIdentification.Institution.ContractIdentity = Request.SalaryDeclaration.Company.Institutions.BVGLPP[i].ContractIdentity;
                        BVGLPPIdentification.Institution.CustomerIdentity = Request.SalaryDeclaration.Company.Institutions.BVGLPP[i].CustomerIdentity;
                        BVGLPPIdentification.Institution.InsuranceCompanyName = Request.SalaryDeclaration.Company.Institutions.BVGLPP[i].InsuranceCompanyName;
                        BVGLPPIdentification.Institution.InsuranceID = Request.SalaryDeclaration.Company.Institutions.BVGLPP[i].InsuranceID;
                        BVGLPPIdentification.Institution.Comment = Request.SalaryDeclaration.Company.Institutions.BVGLPP[i].Comment;

                        if (State.JobState.BVGLPP[i].Item.GetType() != typeof(SuccessResponseType))
                        {
                            ScanQuittungError(State.JobState.BVGLPP[i].Item);
                        }
                        else
                        {
                            SR = null;
                            SR = ValidateLoginInfos((SuccessResponseType)State.JobState.BVGLPP[i].Item);
                            if (SR == null) continue;

                            BVGLPPIdentification.Key = SR.CompletionAndResult.Credentials.Key;
                            BVGLPPIdentification.Password = SR.CompletionAndResult.Credentials.Password;
                            ResultAbfrageRequest.Domain = new DomainIdentificationType();
                            ResultAbfrageRequest.Domain.Item = BVGLPPIdentification;
                            ChangeRequesResponseFileName(GetRequestFileName(), "3" + InstitutionIDRef);
                            ResultAbfrageResponse = this.ResultFromSynchronizeContractRequest(ResultAbfrageRequest);

                            DeleteRequestResponseFiles(true, false, false);
                            if (ResultAbfrageResponse == null)
                            {
                                ErrorCount++;
                                // ErrorCount counts null responses across institutions, and the
                                // loop breaks once it reaches 3, e.g. after failures at the first,
                                // second and fourth selected institution.
                                if (ErrorCount > 2 ) break;
                            }
                        }
                    }
                }
            }

            return ResultAbfrageResponse;
        }

        /// <summary>
        /// Returns the entry unchanged when it has completion credentials with a non-empty key and
        /// password; otherwise it shows an error and returns null. Callers read the credentials
        /// without further checks.
        /// </summary>
        private SuccessResponseType ValidateLoginInfos(SuccessResponseType SuccessResponse)
        {
            if (SuccessResponse == null) return null;

            if (SuccessResponse.CompletionAndResult != null
                && SuccessResponse.CompletionAndResult.Credentials != null
                && !String.IsNullOrEmpty(SuccessResponse.CompletionAndResult.Credentials.Key)
                && !String.IsNullOrEmpty(SuccessResponse.CompletionAndResult.Credentials.Password))
            {
                return SuccessResponse;  
            }

            MessageBox.Show("Quittung ungültig. Fehlende Logon Angabe.", "ELM", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return null;
        }

        /// <summary>
        /// Shows an error receipt entry using the message text from DB.Admin and returns that text.
        /// Items of any other type produce no message and an empty string.
        /// </summary>
        private string ScanQuittungError(Object QuittungError)
        {
            string Ret = "";
            // The exact type is compared, so an instance of a type derived from ErrorResponseType
            // is not reported.
            if (QuittungError.GetType() == typeof(ErrorResponseType))
            {
                ErrorResponseType ERT = (ErrorResponseType)QuittungError;
                Ret += "FEHLER: " + DB.Admin.GetErrorResponseMessage(ERT);
            }

            if (!String.IsNullOrEmpty(Ret))
            {
                MessageBox.Show(Ret, "Transmission error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return Ret;
        }
    }
}
