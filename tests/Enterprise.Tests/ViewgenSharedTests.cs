/*
 * Runs the shared Viewgen library in process. One test turns an XML document into a PDF through
 * Utils.XmlToPdf, using a stylesheet, a parameter and an imported stylesheet; the import is found
 * first through IncludedDocsList and then beside the stylesheet. The other test has ElmProxy write
 * a signed request offline, then checks how SignatureChecker rates that request and an unsigned
 * sample. Both take their server, folder and certificate thumbprints from the ElmDistributor
 * fixture.
 */
using System;
using System.Collections;
using System.IO;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Brirelio.Elm.Transmitter;
using Brirelio.Elm.Viewgen.Shared;
using Xunit;

namespace Enterprise.Tests
{
    [Collection("ElmDistributor")]
    public class ViewgenSharedTests
    {
        /// <summary>
        /// Shared by the tests of the ElmDistributor collection: the server address, the working
        /// folder and the thumbprints of the client and service certificates.
        /// </summary>
        readonly ElmDistributorFixture fixture;

        public ViewgenSharedTests(ElmDistributorFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void XmlToPdfRunsStylesheetWithParametersAndImports()
        {
            string dir = FopPdf.TempDir("viewgen");
            var info = new XmlToPdfInfo
            {
                Xml = File.ReadAllText(Path.Combine("data", "xml2pdf", "company.xml")),
                XslPath = Path.Combine("data", "xml2pdf", "staff.xsl"),
                Arguments = new SortedList { { "title", "Staff of Muster Bau AG" } },
                Resolver = new XmlResourceResolver(typeof(Utils)),
                // Not an embedded resource, so the resolver reads the imported file from the disk.
                IncludedDocsList = new SortedList { { "names.xsl", "data/xml2pdf/names.xsl" } },
                TempDir = dir
            };
            // The PDF comes back as bytes in this Java-style stream and is written to disk so that
            // FopPdf.Text can read it; the second run overwrites the same file.
            var pdf = new java.io.ByteArrayOutputStream();
            Utils.XmlToPdf(info, pdf);
            File.WriteAllBytes(Path.Combine(dir, "staff.pdf"), pdf.toByteArray());
            string text = FopPdf.Text(Path.Combine(dir, "staff.pdf"));
            Assert.Contains("Staff of Muster Bau AG", text);
            Assert.Contains("Luca Rossi: 61500.50", text);

            // An import that is not in the list is loaded from beside the stylesheet.
            File.Copy(Path.Combine("data", "xml2pdf", "names.xsl"), Path.Combine(dir, "names.xsl"));
            // The copied stylesheet is rewritten to import plain names.xsl. With the list cleared,
            // the import has to come from the stylesheet's own folder, where the copied names.xsl
            // lies.
            info.XslPath = Path.Combine(dir, "staff.xsl");
            File.WriteAllText(info.XslPath, File.ReadAllText(Path.Combine("data", "xml2pdf", "staff.xsl")).Replace("data/xml2pdf/names.xsl", "names.xsl"));
            info.IncludedDocsList = null;
            // A fresh stream, so the second PDF is not written after the first one's bytes.
            pdf = new java.io.ByteArrayOutputStream();
            Utils.XmlToPdf(info, pdf);
            File.WriteAllBytes(Path.Combine(dir, "staff.pdf"), pdf.toByteArray());
            Assert.Contains("Luca Rossi: 61500.50", FopPdf.Text(Path.Combine(dir, "staff.pdf")));
        }

        [Fact]
        public void SignatureCheckFindsTheRootOfASignedRequestUnknownAndAPlainDeclarationUnsigned()
        {
            // A request signed offline by the transmitter, as WinLohnBrowser writes it when sending offline.
            var proxy = new ElmProxy
            {
                ProtectionLevel = ProtectionLevel.Sign, LogMessages = true, Online = false, Uri = new Uri(fixture.Server.Url),
                RequestFilename = Path.Combine(fixture.Dir, "signed.xml"), ResponseFilename = Path.Combine(fixture.Dir, "signed_response.xml")
            };
            // Both certificates are looked up by thumbprint in the current user's stores, which
            // TestSetup points at the tests' own folder through XDG_CONFIG_HOME.
            proxy.SetClientCertificate(StoreLocation.CurrentUser, StoreName.My, X509FindType.FindByThumbprint, fixture.ClientThumbprint);
            proxy.SetServiceCertificate(StoreLocation.CurrentUser, StoreName.TrustedPeople, X509FindType.FindByThumbprint, fixture.ServiceThumbprint);
            // Offline, DeclareSalary is expected to give null. What matters is the request file it
            // leaves at RequestFilename, which the check below reads, so this call must come
            // first.
            Assert.Null(proxy.DeclareSalary(ElmUtils.DeclareSalaryRequestFromFile(Path.Combine("data", "elm", "declare.xml"))));

            // The signed request must be rated InvalidCertificates rather than NoSignature, while
            // the plain 2013 sample is rated NoSignature.
            Assert.Equal(SignatureCheckerResult.Status.InvalidCertificates, SignatureChecker.CheckSignature(new ViewgenDocument(proxy.RequestFilename)).SignatureStatus);
            Assert.Equal(SignatureCheckerResult.Status.NoSignature, SignatureChecker.CheckSignature(new ViewgenDocument(Path.Combine("data", "viewgen", "sample20130514.xml"))).SignatureStatus);
        }
    }
}
