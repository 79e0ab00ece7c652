using System;
using System.Collections;
using System.IO;
using Brirelio.Elm.Viewgen.Shared;
using CommandLine;
using CommandLine.Text;
using Xunit;

namespace Enterprise.Tests
{
    public class ViewgenSharedTests
    {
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
            var pdf = new java.io.ByteArrayOutputStream();
            Utils.XmlToPdf(info, pdf);
            File.WriteAllBytes(Path.Combine(dir, "staff.pdf"), pdf.toByteArray());
            string text = FopPdf.Text(Path.Combine(dir, "staff.pdf"));
            Assert.Contains("Staff of Muster Bau AG", text);
            Assert.Contains("Luca Rossi: 61500.50", text);
        }

        class RequiredOptions
        {
            [Option("x", "xml", Required = true, HelpText = "Input xml document")]
            public string Xml;
        }

        [Fact]
        public void CommandLineBindsFieldsAndRefusesUnknownOrMissingOptions()
        {
            var options = new ReportOptions();
            Assert.True(new CommandLineParser().ParseArguments(new[] { "-l", "FR", "-w", "--outputDir", "out" }, options));
            Assert.Equal(Language.FR, options.Lang);
            Assert.True(options.Specimen);
            Assert.Equal("out", options.OutputDirectory);
            Assert.False(options.Viewer);

            Assert.False(new CommandLineParser().ParseArguments(new[] { "-q" }, new ReportOptions()));
            Assert.False(new CommandLineParser().ParseArguments(new[] { "-l", "EN" }, new ReportOptions()));
            Assert.False(new CommandLineParser().ParseArguments(new string[0], new RequiredOptions()));
            Assert.True(new CommandLineParser().ParseArguments(new[] { "--xml", "a.xml" }, new RequiredOptions()));

            var help = new HelpText("Plug-In test");
            help.AddOptions(new ReportOptions());
            string text = help;
            Assert.StartsWith("Plug-In test", text);
            Assert.Contains("-l, --language", text);
            Assert.Contains("Language DE|FR|IT (Default=DE)", text);
        }
    }
}
