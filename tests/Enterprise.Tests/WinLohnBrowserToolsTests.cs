/*
 * Tests the tools of the main dialog against certificates generated with openssl and two local
 * distributor servers. The class fixture creates the files and servers once per test class. While
 * it lives, XDG_CONFIG_HOME points at the shared ElmDistributorFixture home. Each test opens the
 * dialog with settings naming the server URL and both thumbprints, clicks buttons by their handler
 * names, and checks the titles collected in WinLohnBrowserTests.Shown, the server log or files
 * written under the program's folders.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using Brirelio.Elm.Transmitter;
using DistributorServer = ElmDistributor.DistributorServer;
using WinLohnBrowser;
using Xunit;

namespace Enterprise.Tests
{
    // The certificate files that InstallCertificates looks for in the config folder, with the subjects that
    // ELM_Transmitter.TestIsCertificatesInstalled checks (made with openssl; the client file has the password the
    // program chooses by its name), and two stand-in distributors, one of them with its clock 2 h 10 min ahead.
    public class WinLohnBrowserCertificatesFixture : IDisposable
    {
        /// <summary>
        /// A fresh random folder under the temp path; openssl runs in it and every generated file
        /// stays there.
        /// </summary>
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "wlbcert_" + Path.GetRandomFileName());
        public readonly DistributorServer Server;
        public readonly StringWriter ServerLog = new StringWriter();
        public readonly DistributorServer Skewed;
        /// <summary>
        /// SHA-1 thumbprints of the client and distributor certificates, read from the .crt files
        /// and handed to the dialog as TEST_ClientCert and TEST_ServiceCert.
        /// </summary>
        public readonly string ClientThumbprint, DistributorThumbprint;

        /// <summary>
        /// Field initializers run before the constructor body, so this captures the caller's value
        /// (null if unset) before it is overwritten; Dispose puts it back.
        /// </summary>
        readonly string oldConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");

        public WinLohnBrowserCertificatesFixture()
        {
            Directory.CreateDirectory(Dir);
            Directory.CreateDirectory(ElmDistributorFixture.Home);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", ElmDistributorFixture.Home);
            // A self-signed certificate valid for two days whose subject is the CA subject the
            // installation check expects; -nodes leaves its key unencrypted.
            Run("openssl", "req -x509 -newkey rsa:2048 -nodes -keyout ca.key -out \"Example Payroll-brirelioCA.crt\" -days 2 -subj \"/OU=Brirelio Transmitter Certificate Authority/O=Brirelio/C=CH\"");
            Run("openssl", "req -x509 -newkey rsa:2048 -nodes -keyout distributor.key -out Distributor.crt -days 2 -subj /CN=Distributor/O=Brirelio/C=CH");
            // Packs the distributor's key and certificate into a PKCS#12 file with password test,
            // using the older 3DES and SHA-1 schemes instead of openssl's defaults.
            Run("openssl", "pkcs12 -export -in Distributor.crt -inkey distributor.key -out distributor.p12 -passout pass:test -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1");
            // Regenerates the client key, certificate and .p12 until
            // ElmDistributorFixture.MonoStoreKeepsKey accepts the file. Each pass overwrites all
            // three files, so the thumbprint read below belongs to the accepted key.
            do
            {
                // The subject is the CN= literal taken from ELM_Transmitter with " Test" appended,
                // followed by organization and country in openssl's /key=value form.
                Run("openssl", "req -x509 -newkey rsa:2048 -nodes -keyout client.key -out client.crt -days 2 -subj \"/" + ClientSubject() + " Test/O=Beispiel AG/C=CH\"");
                Run("openssl", "pkcs12 -export -in client.crt -inkey client.key -out \"Example Payroll.p12\" -passout \"pass:<P12_PASSWORD>\" -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1");
            }
            while (!ElmDistributorFixture.MonoStoreKeepsKey(Path.Combine(Dir, "Example Payroll.p12"), "<P12_PASSWORD>"));
            ClientThumbprint = new X509Certificate2(Path.Combine(Dir, "client.crt")).Thumbprint;
            DistributorThumbprint = new X509Certificate2(Path.Combine(Dir, "Distributor.crt")).Thumbprint;

            var distributor = new X509Certificate2(Path.Combine(Dir, "distributor.p12"), "test", X509KeyStorageFlags.Exportable);
            Server = new DistributorServer(FreePort(), distributor);
            // The synchronized wrapper lets the server's threads write to ServerLog while a test
            // reads it.
            Server.Log = TextWriter.Synchronized(ServerLog);
            Server.Start();
            // The second server shares the certificate and differs only by a ClockOffset of 130
            // minutes, the 2 h 10 min the clock warning test relies on.
            Skewed = new DistributorServer(FreePort(), distributor) { ClockOffset = TimeSpan.FromMinutes(130) };
            Skewed.Start();
        }

        // The client subject that TestIsCertificatesInstalled looks for, read from the ldstr operands of its code.
        static string ClientSubject()
        {
            // Finds the public method by name and scans its IL bytes for the ldstr opcode 0x72
            // whose 4-byte token ends in 0x70, the user-string table byte. Each such token is
            // resolved through the module, and the first literal beginning with CN= is returned.
            // If none is found, the fixture cannot be constructed.
            var method = typeof(ELM_Transmitter).GetMethod("TestIsCertificatesInstalled");
            byte[] il = method.GetMethodBody().GetILAsByteArray();
            // Stopping at i + 4 < Length keeps all four operand bytes inside the array before
            // BitConverter reads them.
            for (int i = 0; i + 4 < il.Length; i++)
                if (il[i] == 0x72 && il[i + 4] == 0x70)
                {
                    string literal = method.Module.ResolveString(BitConverter.ToInt32(il, i + 1));
                    if (literal.StartsWith("CN="))
                        return literal;
                }
            throw new InvalidOperationException("no client subject in TestIsCertificatesInstalled");
        }

        static int FreePort()
        {
            // Port 0 lets the OS pick an unused loopback port; the listener is stopped at once so
            // a distributor can bind that port.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            return port;
        }

        void Run(string program, string arguments)
        {
            // UseShellExecute must be false to redirect stderr. Reading stderr to its end before
            // WaitForExit keeps a full pipe from stalling openssl.
            using (var process = Process.Start(new ProcessStartInfo(program, arguments) { WorkingDirectory = Dir, UseShellExecute = false, RedirectStandardError = true }))
            {
                string error = process.StandardError.ReadToEnd();
                process.WaitForExit();
                // A non-zero exit fails the fixture with the full command and openssl's error
                // output in the message.
                Assert.True(process.ExitCode == 0, program + " " + arguments + ": " + error);
            }
        }

        // The files as the user puts them into the config folder.
        public void CopyFilesTo(string dir)
        {
            // Copies the distributor certificate, the CA certificate and the client .p12,
            // overwriting earlier copies, so repeated tests find the same files.
            foreach (string name in new[] { "Distributor.crt", "Example Payroll-brirelioCA.crt", "Example Payroll.p12" })
                File.Copy(Path.Combine(Dir, name), Path.Combine(dir, name), true);
        }

        public void Dispose()
        {
            // Stops both servers and restores XDG_CONFIG_HOME; the generated folder is left on
            // disk.
            Server.Stop();
            Skewed.Stop();
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", oldConfigHome);
        }
    }

    /// <summary>
    /// The tools of WinLohnBrowser's main dialog (008): certificates, connectivity tests, environment and settings,
    /// PDF from the administration screen.
    /// </summary>
    public class WinLohnBrowserToolsTests : IClassFixture<WinLohnBrowserCertificatesFixture>
    {
        readonly WinLohnBrowserCertificatesFixture fixture;

        public WinLohnBrowserToolsTests(WinLohnBrowserCertificatesFixture fixture)
        {
            this.fixture = fixture;
        }

        ELMFilter Open(string url)
        {
            // The ";;" separator is the key/value form of the settings lines, as the environment
            // test reads back from ELM_Transmitter.Config.
            return WinLohnBrowserTests.OpenDialog("TEST_ServiceURL;;" + url, "TEST_ClientCert;;" + fixture.ClientThumbprint, "TEST_ServiceCert;;" + fixture.DistributorThumbprint);
        }

        [Fact]
        public void InstalledCertificatesPassTheCheckAndSignTheInteroperabilityCheck()
        {
            using (var dlg = Open(fixture.Server.Url))
            {
                fixture.CopyFilesTo(Program.m_ProgramDataSageDataConfigLohn);
                // the form's file names are static, made from the config folder when the program first uses it
                typeof(InstallCertificates).TypeInitializer.Invoke(null, null);
                // Invoking TypeInitializer through reflection runs the static constructor again
                // even if it already ran, so the file names now point at the copied files.
                using (var install = new InstallCertificates())
                {
                    // the files found in the config folder; the client file's name selects its password
                    Assert.EndsWith("Example Payroll.p12", WinLohnBrowserTests.Field<TextBox>(install, "textBox_ClientFileZertifikat").Text);
                    WinLohnBrowserTests.Click(install, "button_ZertifikatInstallieren_Click");
                    // Installing shows one message only. The distributor certificate read back
                    // must match the generated one, and the client certificate must carry its
                    // private key.
                    Assert.Equal(new[] { "Certificate Installation" }, WinLohnBrowserTests.Shown);
                    Assert.Equal(fixture.DistributorThumbprint, install.Get_DistributorCert().Thumbprint);
                    Assert.True(install.Get_ClientCert().HasPrivateKey);
                }
                DBclass db = WinLohnBrowserTests.Field<DBclass>(dlg, "DB");
                // The transmitter's own check now finds the installed certificates by the subjects
                // the fixture gave them.
                Assert.True(db.Transm.TestIsCertificatesInstalled());

                // the installed client certificate signs: the stand-in verifies the request and answers
                WinLohnBrowserTests.Shown.Clear();
                WinLohnBrowserTests.Click(dlg, "button_Interop_Click");
                Assert.Equal(new[] { "CheckInteroperability" }, WinLohnBrowserTests.Shown);
                // ServerLog is shared by every test of the class, so only containment is asserted.
                Assert.Contains("CheckInteroperability, signature valid", fixture.ServerLog.ToString());
            }
        }

        [Fact]
        public void ClockDifferenceOfTheServerIsWarnedOf()
        {
            using (var dlg = Open(fixture.Skewed.Url))
            {
                // This test puts the certificates straight into the CurrentUser stores instead of
                // using the form; the client key is stored per user and persisted.
                ElmUtils.InstallCertificate(StoreName.TrustedPeople, StoreLocation.CurrentUser, Path.Combine(fixture.Dir, "Distributor.crt"));
                ElmUtils.InstallCertificate(StoreName.My, StoreLocation.CurrentUser, Path.Combine(fixture.Dir, "Example Payroll.p12"), "<P12_PASSWORD>", X509KeyStorageFlags.UserKeySet | X509KeyStorageFlags.PersistKeySet);
                // 2 h 10 min: the whole difference counts, not its minutes part (10)
                WinLohnBrowserTests.Click(dlg, "button_Interop_Click");
                // Exactly two titles in this order: the check's own message, then the warning.
                Assert.Equal(new[] { "CheckInteroperability", "Time Difference Warning" }, WinLohnBrowserTests.Shown);
            }
        }

        [Fact]
        public void EnvironmentChoosesItsUrlAndCertificatesFromTheSettings()
        {
            // Production and TEST_ values are given side by side; before the checkbox is touched,
            // every getter answers with the TEST_ value.
            using (var dlg = WinLohnBrowserTests.OpenDialog("ServiceURL;;http://127.0.0.1:9/prod", "TEST_ServiceURL;;http://127.0.0.1:9/test",
                "ClientCertInfo;;CN=Prod", "TEST_ClientCertInfo;;CN=Test"))
            {
                ELM_Transmitter transm = WinLohnBrowserTests.Field<DBclass>(dlg, "DB").Transm;
                Assert.Equal("http://127.0.0.1:9/test", transm.GetEndpointAddress());
                // RefAppURL index 1 is returned for the test environment and index 0 for
                // production.
                Assert.Equal(ELM_Transmitter.RefAppURL[1], transm.GetRefappsAddress());
                Assert.Equal("CN=Test", transm.GetClientCertDN());

                // Unchecking the box switches URL, reference-apps address and client DN to
                // production at once, without reopening the dialog.
                WinLohnBrowserTests.Field<CheckBox>(dlg, "checkBox_TestServer").Checked = false;
                Assert.Equal("http://127.0.0.1:9/prod", transm.GetEndpointAddress());
                Assert.Equal(ELM_Transmitter.RefAppURL[0], transm.GetRefappsAddress());
                Assert.Equal("CN=Prod", transm.GetClientCertDN());

                // a setting is replaced in place, a new one appended; the certificates are read again
                transm.SetAppSetting("ClientCertInfo", "CN=Neu");
                transm.SetAppSetting("ClientCert", "AB12");
                string[] lines = File.ReadAllLines(Path.Combine(Program.m_ProgramDataSageDataConfigLohn, "ELM_Transmitter.Config"));
                Assert.Equal("ClientCertInfo;;CN=Neu", lines[2]);
                Assert.Equal("ClientCert;;AB12", lines.Last());
                Assert.Equal("AB12", transm.GetAppSetting("ClientCert"));
                // After this call GetClientCertDN reflects the changed ClientCertInfo setting.
                transm.ReSetCertificates();
                Assert.Equal("CN=Neu", transm.GetClientCertDN());
            }
        }

        [Fact]
        public void SalaryCertificateNodeMakesThePdfOfTheSavedDeclaration()
        {
            using (var dlg = WinLohnBrowserTests.OpenDialog())
            {
                // Creates and saves a declaration so the administration tree has a salary
                // certificate entry to select.
                WinLohnBrowserTests.Click(dlg, "button_Erstellen_Click");
                WinLohnBrowserTests.Click(dlg, "button_Speichern_Click");
                Verwalten vw = WinLohnBrowserTests.Field<Verwalten>(dlg, "VW");
                TreeView tree = WinLohnBrowserTests.Field<TreeView>(vw, "treeView_Verwalten");
                // Selecting the first entry under the Lohnausweis node of the first root enables
                // the PDF button.
                tree.SelectedNode = tree.Nodes[0].Nodes["Lohnausweis"].Nodes[0];
                Assert.True(WinLohnBrowserTests.Field<Button>(vw, "button_PdfDateiErstellen").Enabled);
                WinLohnBrowserTests.Click(vw, "button_PdfDateiErstellen_Click");
                // The PDF must be the only .pdf in the Request folder under Program.m_MandantDir.
                // Its text is checked for the insurance number and the name from the saved data.
                string text = FopPdf.Text(Directory.GetFiles(Path.Combine(Program.m_MandantDir, "Request"), "*.pdf").Single());
                Assert.Contains("756.1234.5678.97", text);
                Assert.Contains("Muster Hans", text);
            }
        }
    }
}
