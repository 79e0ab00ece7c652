/*
 * Runs the Viewgen program as a separate mono process for each case and checks what it prints, or
 * the text of the PDF it writes. Together the cases cover each report plug-in, the usage texts,
 * the log file, anonymizing, schema validation and the StatisticsReport alias. Every call goes
 * through Viewgen, which waits for the process to end before the test reads the output files, so
 * each assertion sees finished files. DocInfoReportProbe records its call in a file in the
 * temporary folder. That file is a fixed path shared across runs, and the assembly's disabled
 * parallelization keeps two tests from touching it at once.
 */
using System;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.IO;
using System.Text.RegularExpressions;
using Brirelio.Elm.Viewgen.Shared;
using Xunit;

namespace Enterprise.Tests
{
    // Stands in the program's folder as the plug-in the statisticsreport alias names, which the project lacks.
    public class DocInfoReportProbe : IPlugin
    {
        /// <summary>
        /// A fixed path, so the test and the separate Viewgen process can both find it.
        /// </summary>
        public static readonly string Trace = Path.Combine(Path.GetTempPath(), "DocInfoReportProbe.txt");
        public string GetName() { return "DocInfoReport"; }
        public string GetVersion() { return "1.0"; }
        public string GetUsageString() { return "Plug-In probe (DocInfoReport)"; }
        public Brirelio.Elm.Viewgen.Shared.Version GetSupportedVersion() { return Brirelio.Elm.Viewgen.Shared.Version.NS20051002; }
        /// <summary>
        /// Writes only the document's file name, which the alias test compares with the path it
        /// passed.
        /// </summary>
        public void Invoke(ViewgenDocument vd, string[] args, TextWriter writer, ImageFormat imageFormat) { File.WriteAllText(Trace, vd.GetFilename()); }
    }

    public class ViewgenTests
    {
        /// <summary>
        /// An absolute path, so the program finds the sample whatever its working folder is, and
        /// the alias test can compare paths exactly.
        /// </summary>
        static string Sample(string name)
        {
            return Path.GetFullPath(Path.Combine("data", "viewgen", name + ".xml"));
        }

        // Starts the program from the tests' folder, which also holds the probe above, as the README's start
        // command does, and returns what it wrote to the console. The temporary files go to a folder of their own
        // (-t), as every report run empties the default one.
        static string Viewgen(params string[] args)
        {
            // Both streams are redirected so that errors and normal output come back together.
            var info = new ProcessStartInfo("mono") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            // Each argument is put in quotes, so paths with blanks stay one argument.
            info.Arguments = "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Brirelio.Elm.Viewgen.exe") + "\" \"" + string.Join("\" \"", args) + "\" -t \"" + FopPdf.TempDir("viewgen_temp") + "\"";
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (var process = Process.Start(info))
            {
                // Standard error is read in the background while standard output is read to the
                // end. Reading them one after the other could block once the unread pipe fills.
                var error = process.StandardError.ReadToEndAsync();
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                // Error text follows normal output, so assertions match messages from either
                // stream.
                return output + error.Result;
            }
        }

        [Fact]
        public void AhvReportOfEachVersionListsThePersonsWithTheirAhvSalaries()
        {
            string dir = FopPdf.TempDir("viewgen");
            // The same sample data in each of the three schema versions must give the same people
            // and the same totals.
            foreach (string version in new[] { "20051002", "20090803", "20130514" })
            {
                // Without -f, the PDF is named after the input file, for example
                // sample20051002.xml gives sample20051002.pdf in the -o folder.
                Viewgen("-p", "AhvReport", "-x", Sample("sample" + version), "-o", dir);
                string text = FopPdf.Text(Path.Combine(dir, "sample" + version + ".pdf"));
                Assert.Contains("AHV-Lohnbescheinigung", text);
                Assert.Matches(@"756\.1234\.5678\.97\s+Keller Anna\s+12\.04\.1971.*84000\.00", text);
                Assert.Contains("Rossi Luca", text);
                Assert.DoesNotContain("Favre", text);
                // The three totals are the same for each version; 236000.00 less 210000.00 is the
                // 26000.00 in the third column.
                Assert.Matches(@"Total\s+236000\.00\s+210000\.00\s+26000\.00", text);
            }
            // The lower-case plug-in name is accepted, and -l FR switches the title to French.
            Viewgen("-p", "ahvreport", "-x", Sample("sample20051002"), "-l", "FR", "-w", "-f", "fr.pdf", "-o", dir);
            Assert.Contains("Attestation des salaires AVS", FopPdf.Text(Path.Combine(dir, "fr.pdf")));
            // A file name of fewer than four characters.
            Viewgen("-p", "AhvReport", "-x", Sample("sample20051002"), "-f", "de", "-o", dir);
            // The output file is exactly "de", with no .pdf added.
            Assert.Contains("AHV-Lohnbescheinigung", FopPdf.Text(Path.Combine(dir, "de")));
        }

        [Fact]
        public void AhvFreeReportListsOnlyThePersonWithoutAhv()
        {
            string dir = FopPdf.TempDir("viewgen");
            Viewgen("-p", "AhvFreeReport", "-x", Sample("sample20090803"), "-o", dir, "-l", "IT");
            string text = FopPdf.Text(Path.Combine(dir, "sample20090803.pdf"));
            Assert.Contains("Persone non soggette all'AVS", text);
            Assert.Contains("Favre Chloé", text);
            Assert.DoesNotContain("Keller", text);
            Assert.Matches(@"Numero di persone\s+1", text);
        }

        [Fact]
        public void ProofOfInsuranceGivesAPageForEachPersonThatAsksForIt()
        {
            string dir = FopPdf.TempDir("viewgen");
            Viewgen("-p", "AhvProofOfInsuranceReport", "-x", Sample("sample20130514"), "-o", dir, "-f", "proof.pdf");
            // The text is split on form feeds, one piece per page: Keller on the first, Rossi on
            // the second, Favre on none.
            string[] pages = FopPdf.Text(Path.Combine(dir, "proof.pdf")).Split('\f');
            Assert.Contains("AHV-Versicherungsnachweis", pages[0]);
            Assert.Matches(@"Keller Anna[\s\S]*Eintritt\s+01\.03\.2014", pages[0]);
            Assert.Contains("Rossi Luca", pages[1]);
            Assert.DoesNotContain("Favre", string.Join("", pages));

            // The 2005 document has no plug-in of that name for its version: the usage is shown.
            Assert.Contains("Viewgen.NET, version", Viewgen("-p", "AhvProofOfInsuranceReport", "-x", Sample("sample20051002"), "-L", "INFO"));
        }

        [Fact]
        public void UsageListsTheToolOptionsAndAllSevenPlugins()
        {
            string usage = Viewgen("-h");
            Assert.Contains("-p, --plugin", usage);
            Assert.Contains("Required. Input xml document", usage);
            // Three AhvReport, three AhvFreeReport and one AhvProofOfInsuranceReport entry make
            // the seven plug-ins of the test's name.
            Assert.Equal(3, Regex.Matches(usage, @"\(AhvReport\), version").Count);
            Assert.Equal(3, Regex.Matches(usage, @"\(AhvFreeReport\), version").Count);
            Assert.Single(Regex.Matches(usage, @"\(AhvProofOfInsuranceReport\), version"));
            Assert.Contains("namespace http://www.brirelio.ch/schema/sd/20090803/SalaryDeclaration", usage);

            // A plug-in's own -h shows its options; the text holds braces that once broke it.
            string pluginUsage = Viewgen("-p", "AhvReport", "-x", Sample("sample20051002"), "-h");
            // The plug-in's usage comes after this heading, followed by its option list with the
            // braced default file name.
            Assert.Contains("Invalid parameters for specified plugin:", pluginUsage);
            Assert.Contains("Output filename (Default=.\\{inputFilename}.pdf)", pluginUsage);
        }

        [Fact]
        public void LogFileGetsTheMessagesOfItsLevel()
        {
            string log = Path.Combine(FopPdf.TempDir("viewgen"), "viewgen.log");
            // With -q and a log file, the same plug-in usage text must reach the log at INFO
            // level.
            Viewgen("-p", "AhvReport", "-x", Sample("sample20051002"), "--log", log, "-L", "INFO", "-q");
            string text = File.ReadAllText(log);
            Assert.Contains("Invalid parameters for specified plugin:", text);
            Assert.Contains("Output filename (Default=.\\{inputFilename}.pdf)", text);
        }

        [Fact]
        public void AnonymizeReplacesTheNamesBeforeTheReport()
        {
            string dir = FopPdf.TempDir("viewgen");
            Viewgen("-p", "AhvReport", "-x", Sample("sample20051002"), "-a", "-o", dir);
            string text = FopPdf.Text(Path.Combine(dir, "sample20051002.pdf"));
            Assert.DoesNotContain("Keller", text);
            Assert.DoesNotContain("756.1234.5678.97", text);
            Assert.DoesNotContain("123.45.678.901", text);
            // Names and the two identifying numbers are replaced, while the date and the salary
            // figure checked below remain.
            Assert.Contains("Person 1 Anonymous", text);
            Assert.Contains("01.01.1965", text);
            Assert.Contains("152000.00", text);
        }

        [Fact]
        public void BrokenDocumentIsLoggedByTheValidation()
        {
            string dir = FopPdf.TempDir("viewgen");
            string output = Viewgen("-p", "AhvReport", "-x", Sample("broken20130514"), "-o", dir, "-L", "INFO");
            // The broken sample must yield schema validation messages in the output, while the
            // valid one below gives none at INFO level.
            Assert.Contains("ERROR: Validating", output);
            Assert.Contains("The value '84 000' is invalid", output);
            Assert.Contains("List of possible elements expected: 'Lastname'", output);
            Assert.DoesNotContain("ERROR", Viewgen("-p", "AhvReport", "-x", Sample("sample20130514"), "-o", dir, "-L", "INFO"));
        }

        [Fact]
        public void StatisticsReportIsTheAliasOfDocInfoReport()
        {
            // Deleted first, so a trace left by an earlier run cannot make the test pass.
            File.Delete(DocInfoReportProbe.Trace);
            Viewgen("-p", "StatisticsReport", "-x", Sample("sample20051002"));
            // The probe receives the same absolute path that Sample gave the program.
            Assert.Equal(Sample("sample20051002"), File.ReadAllText(DocInfoReportProbe.Trace));
        }
    }
}
