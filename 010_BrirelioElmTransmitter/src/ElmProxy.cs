// Placeholder of ElmProxy with the members 008 calls, so that 008 builds before issue 7 (helper "elm")
// brings the real proxy and its channel; that file replaces this one. No operation is carried out.
using System;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Schema;

namespace Brirelio.Elm.Transmitter
{
    public class ElmProxy
    {
        public static IWebProxy TransportProxy;

        public ValidationEventHandler ValidationHandler;
        public ProtectionLevel ProtectionLevel;
        public bool LogMessages;
        public bool Online = true;
        public string RequestFilename;
        public string ResponseFilename;
        public Uri Uri;

        public void SetClientCertificate(StoreLocation location, StoreName name, X509FindType findType, object findValue) { }
        public void SetServiceCertificate(StoreLocation location, StoreName name, X509FindType findType, object findValue) { }

        public DeclareSalaryResponse DeclareSalary(DeclareSalaryRequest request) { throw NotYet(); }
        public SynchronizeContractResponse SynchronizeContract(SynchronizeContractRequest request) { throw NotYet(); }
        public GetStatusFromDeclareSalaryResponse GetStatusFromDeclareSalary(GetStatusFromDeclareSalaryRequest request) { throw NotYet(); }
        public GetResultFromDeclareSalaryResponse GetResultFromDeclareSalary(GetResultFromDeclareSalaryRequest request) { throw NotYet(); }
        public GetStatusFromSynchronizeContractResponse GetStatusFromSynchronizeContract(GetStatusFromSynchronizeContractRequest request) { throw NotYet(); }
        public GetResultFromSynchronizeContractResponse GetResultFromSynchronizeContract(GetResultFromSynchronizeContractRequest request) { throw NotYet(); }
        public PingResponse Ping(PingRequest request) { throw NotYet(); }
        public CheckInteroperabilityResponse CheckInteroperability(CheckInteroperabilityRequest request) { throw NotYet(); }

        private static Exception NotYet()
        {
            return new NotSupportedException("ElmProxy is not built yet (issue 7)");
        }
    }
}
