using System.IO;
using System.Xml;
using CommandLine;
using CommandLine.Text;
using java.io;

using System;
using System.Drawing.Imaging;
namespace Brirelio.Elm.Viewgen.Shared
{
    /// <summary>
    /// Plug-in base that parses report options, builds a ReportInfo and runs the report from
    /// GetReport().
    /// </summary>
    public abstract class AbstractReportFacade : AbstractPlugin
    {
        public abstract string GetDescription();

        protected abstract AbstractReport GetReport();

        /// <summary>
        /// Gibt das Suchmuster für den gewünschten Dokumenttyp zurück.
        /// Diese Methode wird von den konkreten Klassen überschrieben.
        /// </summary>
        protected virtual string GetTestPattern()
        {
            // The default pattern is not an element name, so the XPath query fails and
            // DocumentMightBeEmpty throws unless a subclass overrides it.
            return "Hier brauchen wir ein Suchpattern!";
        }

        /// <summary>
        /// Testet ob das angegebene XmlDocument überhaupt Daten für den konkreten Report verwendet.
        /// Z.B. Wird der Barcode nicht generiert, wenn keine Daten zur Verfügung stehen.
        /// Die Methode funktioniert normalerweise im Zusammenspiel mit overridetem GetTestPattern()
        /// </summary>
        protected bool DocumentMightBeEmpty(ViewgenDocument vd)
        {
            try
            {
                /* Namespaces zum Testen */
                var namespaces = new XmlNamespaceManager(vd.NameTable);
                namespaces.AddNamespace(Constants.PREFIX_SD22, Constants.NS_SD_V22);
                namespaces.AddNamespace(Constants.PREFIX_SD30, Constants.NS_SD_V30);
                namespaces.AddNamespace(Constants.PREFIX_SD40, Constants.NS_SD_V40);

                /* Testpattern */
                var xml30TestPattern = ".//sd30:" + GetTestPattern();
                var xml22TestPattern = ".//sd22:" + GetTestPattern();
                var xml40TestPattern = ".//sd40:" + GetTestPattern();

                if (vd.DocumentElement != null)
                {
                    var nodes30 = vd.DocumentElement.SelectSingleNode(xml30TestPattern, namespaces);
                    var nodes22 = vd.DocumentElement.SelectSingleNode(xml22TestPattern, namespaces);
                    var nodes40 = vd.DocumentElement.SelectSingleNode(xml40TestPattern, namespaces);

                    return nodes30 == null && nodes22 == null && nodes40 == null;	// Return true if the XML-document has no nodes in it
                }

                return true;
            }
            catch (System.IO.IOException)
            {
                return true;
            }
        }

        /// <summary>
        /// Generiert die ReportInfo, auf Basis der gebraucht wird, um GenerateAsFile() aufzurufen.
        /// </summary>
        /// <param name="vd">Das verwendete Dokument</param>
        /// <param name="options">Argumente</param>
        protected virtual ReportInfo GenerateReportInfo(ViewgenDocument vd, Options options)
        {
            var reportInfo = new ReportInfo();

            // Converts backslashes to forward slashes, and GetOutputFilename then joins the
            // directory and file name with "/".
            options.OutputDirectory = Utils.SlashToBackslash(options.OutputDirectory);
            // The cast needs a ReportOptions argument; a plain Options throws an
            // InvalidCastException.
            reportInfo.Language = ((ReportOptions)options).Lang;

            reportInfo.OutputFilename = GetOutputFilename(options, vd);
            reportInfo.OutputFilename = Utils.SlashToBackslash(reportInfo.OutputFilename);

            var folder = Path.GetDirectoryName(reportInfo.OutputFilename);
            // File.Exists checks for a file, not a folder; CreateDirectory does nothing for a
            // folder that already exists.
            if (folder != null && !System.IO.File.Exists(folder) && !folder.Equals(string.Empty))
            {
                Directory.CreateDirectory(folder);
            }

            reportInfo.Viewer = options.Viewer;

            if (!string.IsNullOrEmpty(((ReportOptions)options).TempDirectory))
            {
                reportInfo.TempDirectory = Utils.SlashToBackslash(((ReportOptions)options).TempDirectory);
            }
            // Creates the temp directory even when the default is used.
            if (!Directory.Exists(reportInfo.TempDirectory))
            {
                Directory.CreateDirectory(reportInfo.TempDirectory);
            }

            if (((ReportOptions)options).Specimen)
            {
                reportInfo.HasSpecimen = true;
            }

            return reportInfo;
        }



        /// <summary>
        /// Führt den Report über die Kommandozeile aus.
        /// </summary>
        public override void Invoke(ViewgenDocument vd, string[] args, TextWriter writer, ImageFormat imageFormat)
        {
            String logFilename = TestLogArg(args);
            // Writes to a log file only when -log is given and no writer was passed in. Without
            // both, the writer stays null and the messages below throw.
            if (!"".Equals(logFilename) && writer == null)
            {
                writer = new Logger(logFilename, LogLevel.ERROR);
            }
            if (!DocumentMightBeEmpty(vd))
            {
                var parser = new CommandLineParser();
                var ops = new ReportOptions();
                if (parser.ParseArguments(args, ops))
                {
                    ReportInfo reportInfo = GenerateReportInfo(vd, ops);
                    reportInfo.Logger = writer;

                    GetReport().GenerateAsFile(vd, reportInfo);
                }
                else
                {
                    // Written at INFO level through Logger's level overload, whatever the
                    // writer.
                    Logger.WriteLine(writer, "Invalid parameters for specified plugin:", LogLevel.INFO);
                    Logger.WriteLine(writer, "", LogLevel.INFO);
                    Logger.WriteLine(writer, GetUsageString(), LogLevel.INFO);
                }
            }
            else
            {
                // The single-argument WriteLine goes through Logger.Write with the logger's own
                // level.
                writer.WriteLine("The XML file does not contain any data for " + GetName() + "!");
            }
        }

        /// <summary>
        /// Stream variant: produces no log, does no file output and starts no viewer. An empty
        /// document or invalid arguments write nothing to the stream.
        /// </summary>
        public override void Invoke(ViewgenDocument vd, string[] args, System.IO.Stream outputStream)
        {
            if (!DocumentMightBeEmpty(vd))
            {
                var parser = new CommandLineParser();
                var ops = new ReportOptions();
                if (parser.ParseArguments(args, ops))
                {
                    ReportInfo reportInfo = GenerateReportInfo(vd, ops);

                    java.io.ByteArrayOutputStream writer = new ByteArrayOutputStream();
                    GetReport().GenerateAsPdf(vd, reportInfo, writer);

                    var result = writer.toByteArray();
                    outputStream.Write(result, 0, result.Length);
                }
            }
        }

        /// <summary>
        /// By defaul the plugin returns PDF. If a plugin wants to return another format, this should be overridden.
        /// </summary>
        /// <returns>Output-format</returns>
        protected virtual OutputFormat GetOutputFormat()
        {
            return OutputFormat.PDF;
        }

        /// <summary>
        /// Gibt den Namen der Ausgabedatei zurueck
        /// </summary>
        /// <param name="options">Kommandozeilenparameter</param>
        /// <param name="vd">vd Document</param>
        /// <returns>Name der Ausgabedatei</returns>
        protected virtual string GetOutputFilename(Options options, ViewgenDocument vd)
        {
            // Rules: a bare relative name gets "./"; with an output directory other than "." only
            // the file name part is kept; without a name, the input file name plus the lowercase
            // format is used, for example "in.xml" becomes "./in.pdf"... only when OutputFilename
            // is non-null and empty does the final return add "./"; the null branch adds no
            // prefix.
            string outputFilename = string.Empty;

            // make sure we have a proper relative output filename start if we only a filename as an argument (and no \ or / as a leading character)
            if (options.OutputFilename != null && Utils.IsPathRelativ(options.OutputFilename))
            {
                outputFilename = "./";
            }

            // use specific output file name and directory if given
            if (options.OutputFilename != null && !options.OutputFilename.Equals(string.Empty))
            {
                if (options.OutputDirectory == null || options.OutputDirectory.Equals(string.Empty) || options.OutputDirectory.Equals("."))
                {
                    return outputFilename + options.OutputFilename;
                }
                else
                {
                    return options.OutputDirectory + "/" + Path.GetFileName(options.OutputFilename);
                }
            }
            // use input file name with viewgen extension
            else if (options.OutputFilename == null)
            {
                if (options.OutputDirectory == null || options.OutputDirectory.Equals(string.Empty) || options.OutputDirectory.Equals("."))
                {
                    return outputFilename + Path.GetFileNameWithoutExtension(vd.GetFilename())
                   + "." + GetOutputFormat().ToString().ToLower();
                }
                else
                {
                    return options.OutputDirectory + "/" + Path.GetFileNameWithoutExtension(vd.GetFilename())
                   + "." + GetOutputFormat().ToString().ToLower();
                }
            }
            return outputFilename + Path.GetFileNameWithoutExtension(vd.GetFilename())
                   + "." + GetOutputFormat().ToString().ToLower();
        }

        public override string GetUsageString()
        {
            var helpText = new HelpText("Plug-In "
                + GetDescription()
                + " (" + GetName() + "), version "
                + GetVersion() + ", namespace "
                + VersionUtils.GetSalaryDeclarationNS(GetSupportedVersion()));
            helpText.AddOptions(new ReportOptions());
            // Relies on the implicit conversion of HelpText to string.
            return helpText;
        }

        /// <summary>
        /// Returns the value after -log or --log, "viewgen.log" when the flag is last or followed
        /// by another option, and an empty string when there is no flag.
        /// </summary>
        protected string TestLogArg(string[] args)
        {
            for (int i = 0; i < args.Length; i++)
            {
                if ("-log".Equals(args[i]) || "--log".Equals(args[i]))
                {
                    if (i < args.Length - 1)
                    {
                        String filename = args[i + 1];
                        if (!filename.StartsWith("-"))
                        {
                            return filename;
                        }
                    }
                    return "viewgen.log";
                }
            }
            return "";
        }
    }
}
