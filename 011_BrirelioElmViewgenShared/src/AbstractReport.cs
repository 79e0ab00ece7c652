/*
 * Turns a ViewgenDocument into a PDF through XSLT and FOP, while subclasses name the stylesheet,
 * messages file and schema version. The constructor derives a resource prefix from the stylesheet
 * name for the resolver and registers the fop assembly with IKVM. GenerateAsPdf validates the
 * document, builds a sorted parameter list, copies the background image and stylesheet resources
 * to temporary files, and hands everything to Utils.XmlToPdf. GenerateAsFile wraps it, writes the
 * bytes to disk and may open a viewer. Temporary paths collect in tempFiles, and logger, which
 * PrintException writes through, is assigned only in GenerateAsFile.
 */
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml;
using org.apache.fop.apps;

using System;
using java.io;
using javax.xml.transform;
using javax.xml.transform.sax;
using javax.xml.transform.stream;
using org.xml.sax;
using System.Xml.Schema;

namespace Brirelio.Elm.Viewgen.Shared
{
    public abstract class AbstractReport
    {
        /// <summary>
        /// Resolves stylesheet imports from resources under the prefix taken from GetStylesheet;
        /// set once in the constructor and used by every run on this instance.
        /// </summary>
        protected readonly XmlResourceResolver resolver;

        protected TextWriter logger;

        /// <summary>
        /// Keys of stylesheet parameters; AddToArgumentList overrides must not add these again,
        /// because SortedList.Add throws on a duplicate key.
        /// </summary>
        protected const string FILENAME = "filename";
        protected const string VERSION = "Version";
        protected const string BACKGROUNDIMAGE = "backgroundImage";
        protected const string GENERATORVALUE = "Viewgen.NET";
        protected const string GENERATOR = "Generator";

        protected List<string> tempFiles = new List<string>();

        protected AbstractReport()
        {
            // Group 1 is everything before the last two dot-separated parts, e.g. "A.B.Report.xsl"
            // gives "A.B". GetStylesheet must work before the subclass constructor body runs,
            // since it is called here.
            var match = Regex.Match(GetStylesheet(), @"(.*)\..*\.xsl$", RegexOptions.IgnoreCase);
            string stylesheetsPath = match.Groups[1].Value;
            // jvm resolver für xsl-Stylesheets (importe)

            resolver = new XmlResourceResolver(typeof(IPlugin), stylesheetsPath);
            // Adds the .NET assembly named fop to the IKVM boot class path so its Java classes
            // resolve at run time.
            ikvm.runtime.Startup.addBootClassPathAssemby(System.Reflection.Assembly.Load("fop"));
        }

        public abstract string GetStylesheet();

        protected abstract string GetMessagesFileName();

        /// <summary>
        /// Gibt arraylist mit fix zu ersetzenden String-Parametern zurück.
        /// </summary>
        protected virtual SortedList AddToArgumentList(SortedList xsltArgumentList)
        {
            // Called after the base parameters and background image are in the list; the returned
            // list is the one passed to the transformation.
            return xsltArgumentList;
        }

        /// <summary>
        /// Method for getting the string path to the report xsl-files.
        /// </summary>
        /// <returns>the typical report xsl-files path</returns>
        protected virtual string BasePath()
        {
            return "Xsl." + VersionUtils.PackageFromVersion(GetSupportedVersion());
        }

        public abstract Version GetSupportedVersion();

        public byte[] GenerateAsPdf(ViewgenDocument vd, ReportInfo reportInfo)
        {
            var baos = new java.io.ByteArrayOutputStream();
            GenerateAsPdf(vd, reportInfo, baos);

            //also check if the stream is really filled
            if (baos.size() < 100)
            {
                throw new Exception("Produced PDF is probably empty!");
            }
            return baos.toByteArray();
        }

        public virtual void GenerateAsPdf(ViewgenDocument vd, ReportInfo reportInfo, java.io.ByteArrayOutputStream outputStream)
        {
            Utils.TryToDeleteTempFiles();

            // Validation errors are only logged; generation goes on with the document as it is.
            try
            {
                XmlValidator.ValidateDocument(vd);
            }
            catch (Exception ex)
            {
                PrintException(ex);
            }

            SortedList xsltArgumentList = new SortedList();
            // Enum name lower-cased, e.g. Language.FR becomes "fr".
            xsltArgumentList.Add("language", reportInfo.Language.ToString().ToLower());
            // In a custom format the '/' is the current culture's date separator, so the text
            // varies by culture.
            xsltArgumentList.Add("currentDate", string.Format("{0:dd/MM/yyyy}", DateTime.Now));
            xsltArgumentList.Add(FILENAME, GetVdFilename(vd.GetFilename()));
            xsltArgumentList.Add(GENERATOR, GENERATORVALUE);
            xsltArgumentList.Add(VERSION, Utils.GetVersionFromAssembly(Assembly.GetExecutingAssembly()));

            // An unset image, ReportInfo's default, is replaced by the specimen or plain image
            // suffix, which BasePath() is prefixed to below.
            if (reportInfo.BackgroundImage.Equals(""))
            {
                reportInfo.BackgroundImage = reportInfo.HasSpecimen ? ".reports.tax.images.specimen.jpg" : ".reports.tax.images.empty.jpg";
            }

            // CreateDirectory leaves an existing folder as it is, so these calls may run on every
            // generation.
            if (!string.IsNullOrEmpty(reportInfo.TempDirectory))
            {
                Directory.CreateDirectory(reportInfo.TempDirectory);
            }
            String outPath = Path.GetDirectoryName(reportInfo.OutputFilename);
            if (!string.IsNullOrEmpty(outPath))
            {
                Directory.CreateDirectory(outPath);
            }

            // The resource is copied to a file because the stylesheet receives a file path as the
            // backgroundImage parameter.
            string backgroundImagePath = Utils.WriteStreamToTemporaryFile(resolver.GetManifestResourceStream(BasePath() + reportInfo.BackgroundImage), reportInfo.TempDirectory);
            tempFiles.Add(backgroundImagePath);
            xsltArgumentList.Add(BACKGROUNDIMAGE, backgroundImagePath);

            XmlToPdfInfo info = new XmlToPdfInfo();
            xsltArgumentList = AddToArgumentList(xsltArgumentList);
            info.Resolver = resolver;
            info.Xml = vd.OuterXml;
            info.XslPath = Utils.WriteStreamToTemporaryFile(resolver.GetManifestResourceStream(GetStylesheet()), reportInfo.TempDirectory);
            tempFiles.Add(info.XslPath);
            info.Arguments = xsltArgumentList;
            info.IncludedDocsList = GetIncludedDocsList();
            // A relative temp directory is made absolute against the current directory.
            info.TempDir = Path.GetFullPath(reportInfo.TempDirectory);
            Utils.XmlToPdf(info, outputStream);

            Utils.TryToDeleteTempFiles(tempFiles);
        }

        protected virtual SortedList GetIncludedDocsList()
        {
            string messagesFileName = GetMessagesFileName();

            SortedList includedDocsList = new SortedList();

            // Keys are the names the stylesheets import, values the resource names; a messages
            // file named like one of the three fixed keys makes Add throw.
            includedDocsList.Add("page-attributes.xsl", BasePath() + ".reports.page-attributes.xsl");
            includedDocsList.Add("text-attributes.xsl", BasePath() + ".reports.text-attributes.xsl");
            includedDocsList.Add("Common.xsl", BasePath() + ".reports.Common.xsl");
            includedDocsList.Add(messagesFileName, BasePath() + ".reports." + messagesFileName);

            return includedDocsList;
        }

        protected string GetVdFilename(string filenamePath)
        {
            // E.g. a path "dir/in.xml" gives "in.xml"; a null path gives null.
            return Path.GetFileName(filenamePath);
        }

        public virtual void GenerateAsFile(ViewgenDocument vd, ReportInfo reportInfo)
        {
            // Stored so PrintException, including the validation logging in GenerateAsPdf, writes
            // to this run's writer.
            logger = reportInfo.Logger;
            try
            {
                byte[] contentBytes = GenerateAsPdf(vd, reportInfo);

                // and write result to file
                FileOutputStream os = new FileOutputStream(reportInfo.OutputFilename);
                os.write(contentBytes);
                os.close();

                var dir = Path.GetDirectoryName(reportInfo.OutputFilename);

                // cut off the beginning of the outputfilename because the mono process.start does not work...
                if (dir != null)
                {
                    // E.g. "./out.pdf" has directory "." and becomes "out.pdf"; "./sub/out.pdf"
                    // keeps its prefix.
                    if (reportInfo.OutputFilename.StartsWith("./") && dir.Equals("."))//von der jar aufgrufen =~ sh jvm
                    {
                        reportInfo.OutputFilename = reportInfo.OutputFilename.Substring(2);
                    }
                }
             
                
                // Tries to open the PDF three ways: the path as is, the path with backslashes,
                // and, for "./" paths only, a path under the assembly's code base directory.
                if (reportInfo.Viewer)
                {
                    try
                    {
                        // call viewer
                        Process.Start(reportInfo.OutputFilename);
                    }
                    catch (System.Exception)
                    {

                        /*
                         * outfile:/Users/reportlibrary/Qoppa/testdata/output.pdf; but should work anyways
                         * It is caused due to how the mono environment searches for the process to use
                         */
                        try
                        {
                            Process.Start(Utils.BackslashToSlash(reportInfo.OutputFilename));
                        }
                        catch (Exception)
                        {
                            if (reportInfo.OutputFilename.StartsWith("./"))
                            {
                                //absolute path
                                string outpath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);

                                // Reached only for paths like "./sub/out.pdf", since a plain
                                // "./name" was trimmed above; the rest is appended to the folder
                                // of the assembly's CodeBase.
                                Process.Start(outpath + "/" + reportInfo.OutputFilename.Substring(2));
                            }
                            else
                            {
                                // The rethrow is caught by the outer handler and logged, so it
                                // does not leave GenerateAsFile.
                                throw; //something else went wrong. forward exception.
                            }
                        }
                    }
                }

                Utils.TryToDeleteTempFiles(tempFiles);
            }
            catch (System.Exception e)
            {
                PrintException(e);
            }
        }

        protected void PrintException(System.Exception exception)
        {
            // Logs message and type at INFO, then recurses, so an exception with one inner
            // exception writes two message and type pairs around "InnerException:".
            var log = Utils.GetLoggingObject(logger);

            Logger.WriteLine(log, "ERROR: " + exception.Message, LogLevel.INFO); //as the ERROR would be shown at the end of the logfile it is annoying
            Logger.WriteLine(log, "TYPE: " + exception.GetType(), LogLevel.INFO);
            if (exception.InnerException != null)
            {
                Logger.WriteLine(log, "InnerException:", LogLevel.INFO);
                PrintException(exception.InnerException);
            }
        }
    }
}
