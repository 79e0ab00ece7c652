/*
 * Runs the salary declaration proxy against a local distributor server and checks pings,
 * interoperability checks, declarations with their status and results, contract synchronization,
 * offline logging, fault mapping and certificate installation. One collection fixture is shared by
 * every class in the collection. It makes self-signed client and service certificates with
 * openssl, installs them into the current user's stores under a shared XDG_CONFIG_HOME, and starts
 * the server on a free loopback port. Each test gets a new proxy from Proxy, which logs request
 * and response XML into per-test files that the tests read back. Dispose stops the server and
 * restores the environment variable.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.Xml;
using System.Xml.Serialization;
using Brirelio.Elm.Transmitter;
using ElmDistributor;
using Xunit;

namespace Enterprise.Tests
{
    // Test certificates made with openssl, the client one put into the store with its key by ElmUtils (in this process,
    // where the tests look), all in a test config folder; the stand-in distributor runs on a free loopback port.
    public class ElmDistributorFixture : IDisposable
    {
        /// <summary>
        /// Per-fixture folder for keys, certificates, PKCS#12 files and logged messages; the random
        /// name keeps concurrent runs apart.
        /// </summary>
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "elm_" + Path.GetRandomFileName());
        // Mono keeps the store folder of its first use for the whole process: every fixture uses this one.
        public static readonly string Home = Path.Combine(Path.GetTempPath(), "elm_home_" + Path.GetRandomFileName());
        public readonly DistributorServer Server;
        /// <summary>
        /// The offline test compares this log's length before and after a call to prove that
        /// nothing reached the server.
        /// </summary>
        public readonly StringWriter ServerLog = new StringWriter();
        /// <summary>
        /// Proxy looks both certificates up by these thumbprints, so they must match what the
        /// constructor installed.
        /// </summary>
        public readonly string ClientThumbprint, ServiceThumbprint;
        /// <summary>
        /// Read when the field is initialized, before the constructor changes the variable, so
        /// Dispose can put back the old value (null removes it again).
        /// </summary>
        readonly string oldConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");

        /// <summary>
        /// Order matters: the folders and XDG_CONFIG_HOME are set before the first store access in
        /// InstallCertificate, the certificates are made before they are installed, and the server
        /// starts last.
        /// </summary>
        public ElmDistributorFixture()
        {
            Directory.CreateDirectory(Dir);
            Directory.CreateDirectory(Home);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Home);
            ClientThumbprint = MakeCertificate("client");
            ServiceThumbprint = MakeCertificate("service");
            // The client PKCS#12 goes in with its private key persisted, so the proxy can sign
            // with it; "test" is the password MakeCertificate gives every PKCS#12.
            ElmUtils.InstallCertificate(StoreName.My, StoreLocation.CurrentUser, Path.Combine(Dir, "client.p12"), "test", X509KeyStorageFlags.UserKeySet | X509KeyStorageFlags.PersistKeySet);
            // Only the public service certificate is installed; the server itself gets the PKCS#12
            // with the private key below.
            ElmUtils.InstallCertificate(StoreName.TrustedPeople, StoreLocation.CurrentUser, Path.Combine(Dir, "service.crt"));

            // Port 0 lets the OS pick a free port; the listener is stopped at once so the server
            // can bind that port.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            Server = new DistributorServer(port, new X509Certificate2(Path.Combine(Dir, "service.p12"), "test", X509KeyStorageFlags.Exportable));
            // Wrapped as synchronized so that concurrent writes to the shared StringWriter are
            // serialized.
            Server.Log = TextWriter.Synchronized(ServerLog);
            Server.Start();
        }

        /// <summary>
        /// Makes a key and a self-signed certificate named after the argument in Dir, repeats until
        /// the key passes MonoStoreKeepsKey, and returns the thumbprint of the .crt, which is the
        /// certificate inside the PKCS#12.
        /// </summary>
        string MakeCertificate(string name)
        {
            do
            {
                // -nodes leaves the key file unencrypted and -subj avoids prompts; the relative
                // file names land in Dir because Run sets it as the working directory.
                Run("openssl", $"req -x509 -newkey rsa:2048 -nodes -keyout {name}.key -out {name}.crt -subj /C=CH/O=Test/CN={name} -days 2");
                // The PKCS#12 uses SHA1/3DES key and certificate encryption and a SHA1 MAC, chosen
                // explicitly instead of openssl's defaults.
                Run("openssl", $"pkcs12 -export -in {name}.crt -inkey {name}.key -out {name}.p12 -passout pass:test -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1");
            }
            while (!MonoStoreKeepsKey(Path.Combine(Dir, name + ".p12"), "test"));
            return new X509Certificate2(Path.Combine(Dir, name + ".crt")).Thumbprint;
        }

        // Mono's store pads the key's numbers to full length and then gives its certificates no key where one of them
        // starts with a zero byte (about one key in fifty): the tests' keys are made again until none does.
        public static bool MonoStoreKeepsKey(string p12, string password)
        {
            // Exportable is needed so that ExportParameters(true) returns the private components.
            var key = ((RSA)new X509Certificate2(p12, password, X509KeyStorageFlags.Exportable).PrivateKey).ExportParameters(true);
            // Checks the leading byte of each private component; for example, a D that begins with
            // 0x00 returns false and MakeCertificate generates again.
            return new[] { key.D, key.P, key.Q, key.DP, key.DQ, key.InverseQ }.All(number => number[0] != 0);
        }

        /// <summary>
        /// Runs a tool in Dir with the shared XDG_CONFIG_HOME and fails the test on a nonzero exit
        /// code, putting the command and its output into the message.
        /// </summary>
        void Run(string program, string arguments)
        {
            var start = new ProcessStartInfo(program, arguments) { WorkingDirectory = Dir, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            start.EnvironmentVariables["XDG_CONFIG_HOME"] = Home;
            using (var process = Process.Start(start))
            {
                // Both pipes are read to the end before WaitForExit, and their text becomes the
                // assertion message.
                string output = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
                process.WaitForExit();
                Assert.True(process.ExitCode == 0, program + " " + arguments + ": " + output);
            }
        }

        public void Dispose()
        {
            Server.Stop();
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", oldConfigHome);
        }
    }

    // One stand-in and one certificate store for every class that uses it: Mono keeps the store folder
    // of the first fixture of the process.
    [CollectionDefinition("ElmDistributor")]
    public class ElmDistributorCollection : ICollectionFixture<ElmDistributorFixture>
    {
    }

    /// <summary>
    /// Ties the class to the shared fixture; xUnit runs the tests of one collection one after
    /// another, not in parallel.
    /// </summary>
    [Collection("ElmDistributor")]
    public class ElmProxyTests
    {
        /// <summary>
        /// Namespace of the service's request and response elements, used to find them in logged
        /// files and to serialize the contract request.
        /// </summary>
        const string Sdst = "http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationServiceTypes";
        readonly ElmDistributorFixture fixture;

        public ElmProxyTests(ElmDistributorFixture fixture)
        {
            this.fixture = fixture;
        }

        // A proxy set up as WinLohnBrowser's GetElmProxy does, logging into Request/ and Response/ of the test folder.
        ElmProxy Proxy(ProtectionLevel level, string name)
        {
            // The log file name joins the test's name and the level; for example, "ping" at Sign
            // logs to Request/ping_Sign.xml, so the theory's cases never overwrite each other.
            Directory.CreateDirectory(Path.Combine(fixture.Dir, "Request"));
            Directory.CreateDirectory(Path.Combine(fixture.Dir, "Response"));
            var proxy = new ElmProxy
            {
                ProtectionLevel = level, LogMessages = true, Online = true, Uri = new Uri(fixture.Server.Url),
                RequestFilename = Path.Combine(fixture.Dir, "Request", name + "_" + level + ".xml"),
                ResponseFilename = Path.Combine(fixture.Dir, "Response", name + "_" + level + ".xml"),
            };
            proxy.SetClientCertificate(StoreLocation.CurrentUser, StoreName.My, X509FindType.FindByThumbprint, fixture.ClientThumbprint);
            proxy.SetServiceCertificate(StoreLocation.CurrentUser, StoreName.TrustedPeople, X509FindType.FindByThumbprint, fixture.ServiceThumbprint);
            return proxy;
        }

        // Reads a logged response file as WinLohnBrowser's ELM_Administration does.
        static T ReadResponseFile<T>(string file)
        {
            // Loads the whole logged message, takes the first element in the Sdst namespace named
            // like T (for example DeclareSalaryResponse inside the SOAP body), and deserializes
            // only that subtree.
            var doc = new XmlDocument();
            doc.Load(file);
            XmlNode node = doc.GetElementsByTagName(typeof(T).Name, Sdst)[0];
            // XmlNodeList's indexer gives null when nothing matched, so a missing element fails
            // here and not inside the serializer.
            Assert.NotNull(node);
            return (T)new XmlSerializer(typeof(T), node.NamespaceURI).Deserialize(new StringReader(node.OuterXml));
        }

        /// <summary>
        /// The path is relative to the test's working directory.
        /// </summary>
        static DeclareSalaryRequest RequestFile() => ElmUtils.DeclareSalaryRequestFromFile(Path.Combine("data", "elm", "declare.xml"));

        [Theory]
        [InlineData(ProtectionLevel.None)]
        [InlineData(ProtectionLevel.Sign)]
        [InlineData(ProtectionLevel.EncryptAndSign)]
        public void PingInteroperabilityAndDeclarationRoundTrip(ProtectionLevel level)
        {
            var ping = Proxy(level, "ping").Ping(new PingRequest(DateTime.Now));
            // The server's clock must be within one minute of the local clock.
            Assert.InRange((ping.SystemDateTime - DateTime.Now).TotalMinutes, -1, 1);

            // The server must lower-case the umlauts and compute with the decimals:
            // 999000000000.00 + 10.50 = 999000000010.50 and 999000000000.00 − 10.50 =
            // 998999999989.50.
            var check = Proxy(level, "interop").CheckInteroperability(new CheckInteroperabilityRequest("ÄËÖÜÁÉÓÚÀÈÒÙÂÊÔÛ", 999000000000.00m, 10.50m, DateTime.Now, "M1"));
            Assert.True(check.UmlautStringIsCorrect);
            Assert.True(check.FirstOperandIsCorrect);
            Assert.Equal("äëöüáéóúàèòùâêôû", check.UmlautString);
            Assert.Equal(999000000010.50m, check.AdditionResult);
            Assert.Equal(998999999989.50m, check.SubtractionResult);

            var request = RequestFile();
            var proxy = Proxy(level, "declare");
            var declared = proxy.DeclareSalary(request);
            Assert.Equal("DECL-2024-1", declared.ResponseContext.RequestID);
            // The logged request file must read back as a declaration with the same request ID at
            // every protection level.
            Assert.Equal("DECL-2024-1", ElmUtils.DeclareSalaryRequestFromFile(proxy.RequestFilename).RequestContext.RequestID);
            Assert.Equal(declared.JobKey, ReadResponseFile<DeclareSalaryResponse>(proxy.ResponseFilename).JobKey);

            proxy = Proxy(level, "status");
            // Status is asked with the declaration's own context and the job key the server
            // returned.
            var status = proxy.GetStatusFromDeclareSalary(new GetStatusFromDeclareSalaryRequest(request.RequestContext, declared.JobKey));
            Assert.True(status.JobFinished);
            var jobState = Assert.IsType<PlausibleNotificationsType>(ReadResponseFile<GetStatusFromDeclareSalaryResponse>(proxy.ResponseFilename).PlausibilityState.Item).JobState;
            // The job state names the AHV, UVG and BVG institutions by their IDs from the request
            // data.
            Assert.Equal(new[] { "AHV1", "UVG1", "BVG1" }, new[] { jobState.AHVAVS[0].institutionIDRef, jobState.UVGLAA[0].institutionIDRef, jobState.BVGLPP[0].institutionIDRef });
            // The AHV credentials from the status become the key and password that authorize the
            // result request.
            var credentials = ((SuccessResponseType)((PlausibleNotificationsType)status.PlausibilityState.Item).JobState.AHVAVS[0].Item).CompletionAndResult.Credentials;

            var domain = new DomainIdentificationType { Item = new AHVAVSIdentificationType { Key = credentials.Key, Password = credentials.Password, Institution = new AHVAVSCustomerIdentificationConsumerType { AKCCBranchNumber = "1", AKCCCustomerNumber = "4711" } } };
            var result = Proxy(level, "result").GetResultFromDeclareSalary(new GetResultFromDeclareSalaryRequest(request.RequestContext, domain));
            // The result is nested: the salary result must be an AHV result whose item is a
            // success carrying one totals entry.
            var success = Assert.IsType<AHVAVSSuccessType>(Assert.IsType<AHVAVSSalaryResultType>(result.SalaryResult.Item).Item);
            Assert.Equal("4711", success.Institution.AKCCCustomerNumber);
            Assert.Equal(78000.50m, Assert.IsType<AHVAVSTotalsConsumerType>(Assert.Single(success.Items)).TotalAHVAVSIncomes);
        }

        [Fact]
        public void ContractRoundTripGivesThePensionFundItsStaff()
        {
            var file = RequestFile();
            // Reuses the parts of the declaration file to build a contract request.
            var request = new SynchronizeContractRequest(file.RequestContext, file.Job, file.Substitution, file.SalaryDeclaration);
            // saved as WinLohnBrowser's SaveSynchronizeContract does, the file is found again as a contract request
            string saved = Path.Combine(fixture.Dir, "contract.xml");
            using (var writer = new StreamWriter(saved))
                new XmlSerializer(typeof(SynchronizeContractRequest), Sdst).Serialize(writer, request);
            // A file whose root is the contract request still reads back through
            // DeclareSalaryRequestFromFile.
            Assert.Equal("DECL-2024-1", ElmUtils.DeclareSalaryRequestFromFile(saved).RequestContext.RequestID);

            var synchronized = Proxy(ProtectionLevel.Sign, "contract").SynchronizeContract(request);
            var status = Proxy(ProtectionLevel.Sign, "contractstatus").GetStatusFromSynchronizeContract(new GetStatusFromSynchronizeContractRequest(request.RequestContext, synchronized.JobKey));
            var bvg = ((PlausibleNotificationsType)status.PlausibilityState.Item).JobState.BVGLPP[0];
            var credentials = ((SuccessResponseType)bvg.Item).CompletionAndResult.Credentials;

            // BVG identification takes only key and password, unlike the AHV branch and customer
            // numbers.
            var domain = new DomainIdentificationType { Item = new BVGLPPIdentificationType { Key = credentials.Key, Password = credentials.Password } };
            var result = Proxy(ProtectionLevel.Sign, "contractresult").GetResultFromSynchronizeContract(new GetResultFromSynchronizeContractRequest(request.RequestContext, domain));
            var success = Assert.IsType<BVGLPPSuccessType>(Assert.IsType<BVGLPPSalaryResultType>(result.SalaryResult.Item).Item);
            Assert.Equal("K-77", success.Institution.CustomerIdentity);
            Assert.Equal("Müller", Assert.Single(success.Staff.Identified).Lastname);
        }

        [Fact]
        public void OfflineWritesTheEncryptedRequestAndSendsNothing()
        {
            var proxy = Proxy(ProtectionLevel.EncryptAndSign, "offline");
            // Offline, DeclareSalary returns null but still writes the logged request.
            proxy.Online = false;
            int logged = fixture.ServerLog.ToString().Length;
            Assert.Null(proxy.DeclareSalary(RequestFile()));

            var doc = new XmlDocument();
            doc.Load(proxy.RequestFilename);
            var names = new XmlNamespaceManager(doc.NameTable);
            names.AddNamespace("s", "http://schemas.xmlsoap.org/soap/envelope/");
            names.AddNamespace("wsse", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd");
            names.AddNamespace("e", "http://www.w3.org/2001/04/xmlenc#");
            names.AddNamespace("ds", "http://www.w3.org/2000/09/xmldsig#");
            // At EncryptAndSign the body holds only EncryptedData, while the security header
            // carries the signature and the encrypted key.
            Assert.NotNull(doc.SelectSingleNode("/s:Envelope/s:Body/e:EncryptedData", names));
            Assert.NotNull(doc.SelectSingleNode("/s:Envelope/s:Header/wsse:Security/ds:Signature", names));
            Assert.NotNull(doc.SelectSingleNode("/s:Envelope/s:Header/wsse:Security/e:EncryptedKey", names));
            // No plain DeclareSalary element may remain anywhere in the file.
            Assert.Empty(doc.GetElementsByTagName("DeclareSalary", Sdst));
            Assert.Equal(logged, fixture.ServerLog.ToString().Length);
        }

        [Fact]
        public void ServiceFaultReachesTheCallerAsSalaryDeclarationFault()
        {
            // The job key is unknown to the server, which answers with a fault.
            var request = new GetStatusFromDeclareSalaryRequest(new RequestContextType { RequestID = "R-9" }, "no-such-job");
            // The fault must arrive typed, with its detail deserialized into
            // SalaryDeclarationFaultType.
            var fault = Assert.Throws<FaultException<SalaryDeclarationFaultType>>(() => Proxy(ProtectionLevel.Sign, "fault").GetStatusFromDeclareSalary(request));
            Assert.Equal("7", fault.Detail.FaultState.Code);
            Assert.Contains("no-such-job", fault.Detail.FaultState.Error[0].Description);
        }

        [Fact]
        public void ElmUtilsInstallsCertificateWithItsKeyAndMakesRequestIDs()
        {
            // the service key is in no store yet: the installed certificate must come back from the store with it
            ElmUtils.InstallCertificate(StoreName.AddressBook, StoreLocation.CurrentUser, Path.Combine(fixture.Dir, "service.p12"), "test", X509KeyStorageFlags.UserKeySet | X509KeyStorageFlags.PersistKeySet);
            // The store is opened again separately so that the check sees what was persisted, not
            // the object that was handed in.
            var store = new X509Store(StoreName.AddressBook, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            var found = store.Certificates.Find(X509FindType.FindByThumbprint, fixture.ServiceThumbprint, false);
            Assert.Single(found);
            Assert.True(found[0].HasPrivateKey);
            store.Close();

            // Two consecutive calls must not return the same ID.
            Assert.NotEqual(ElmUtils.GetRandomRequestID(), ElmUtils.GetRandomRequestID());
        }
    }
}
