/*
 * Command-line entry point that loads an ELM XML document and hands it to the plugin whose name
 * matches the -p option and whose supported version matches the document. Main scans the raw
 * arguments itself to settle the log file and log level, so it can choose where output goes before
 * the parser runs. DoMain then splits the arguments into those the main parser defines and those
 * passed on to the plugin. Plugins are discovered once, when the class is first used, and the
 * static log file path is shared by the argument-handling methods.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using CommandLine;
using CommandLine.Text;
using IKVM.NativeCode.ikvm.runtime;
using Brirelio.Elm.Viewgen.Plugin.Anonymizer.sd20051002;
using Brirelio.Elm.Viewgen.Shared;

namespace Brirelio.Elm.Viewgen
{
    public class Program
    {
        /// <summary>
        /// Filled by scanning the folder of the running assembly for types that implement IPlugin;
        /// FindPlugins gives null when it finds none.
        /// </summary>
        private static readonly PluginServices.AvailablePlugin[] plugins = PluginServices.FindPlugins(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), typeof(IPlugin).Name);
        /// <summary>
        /// Default log path; it is replaced when -log or --log is followed by a value that does not
        /// start with '-'.
        /// </summary>
        private static string specialLogFile = "./viewgen.log";

        /// <summary>
        /// Writes the name and version of each referenced assembly and of this assembly, then ends
        /// the process with exit code 0, so nothing after the call runs.
        /// </summary>
        private static void PrintVersions(TextWriter writer)
        {
            var assemblies = Assembly.GetExecutingAssembly().GetReferencedAssemblies();
            foreach (var assembly in assemblies) {
                Logger.WriteLine(writer, "Assembly: " + assembly.Name, LogLevel.INFO);
                Logger.WriteLine(writer, "Version: " + assembly.Version, LogLevel.INFO);
                Logger.WriteLine(writer, "", LogLevel.INFO);
            }
            Logger.WriteLine(writer, "Assembly: " + Assembly.GetExecutingAssembly().GetName().Name, LogLevel.INFO);
            Logger.WriteLine(writer, "Assembly: " + Assembly.GetExecutingAssembly().GetName().Version, LogLevel.INFO);
            Environment.Exit(0);
        }

        /// <summary>
        /// Unknown tokens go to the plugin in their original order, and an option that takes a
        /// value carries the next token with it. For example, '-p X -x a.xml -o out' gives main
        /// args '-p X -x a.xml' and plugin args '-o out'. A value-taking option in last place reads
        /// past the array and throws, which the caller catches.
        /// </summary>
        private static MainAndPluginArgs SeparateArgsToMainAndPlugin(string[] args)
        {
            int i = 0;
            ArrayList argsMainList = new ArrayList();
            ArrayList argsPluginList = new ArrayList();

            for ( ; i < args.Length; i++ )
            {
                if (args[i].Equals("-p") || args[i].Equals("--plugin")) 
                {
                    argsMainList.Add(args[i]);
                    argsMainList.Add(args[i + 1]);
                    i++;
                }
                else if (args[i].Equals("-x") || args[i].Equals("--xml"))
                {
                    argsMainList.Add(args[i]);
                    argsMainList.Add(args[i + 1]);
                    i++;
                }
                else if (args[i].Equals("-a") || args[i].Equals("--anonymize"))
                {
                    argsMainList.Add(args[i]);
                }
                else if (args[i].Equals("-log") || args[i].Equals("--log"))
                {
                    argsMainList.Add(args[i]);
                    try 
                    { 
                        // A following token that does not start with '-' becomes the log file. In
                        // either case the current specialLogFile is added as the option's value,
                        // except when -log is last, where the read throws before the add.
                        if (!args[i+1].StartsWith("-"))
                        {
                            specialLogFile = args[i + 1];
                            i++;
                        }
                        argsMainList.Add(specialLogFile);
                    }
                    catch (Exception) {}
                }
                else if (args[i].Equals("-version") || args[i].Equals("--version"))
                {
                    argsMainList.Add(args[i]);
                }
                else if (args[i].Equals("-L") || args[i].Equals("--logLevel"))
                {
                    argsMainList.Add(args[i]);
                    argsMainList.Add(args[i+1]);
                    i++;
                }
                else if (args[i].Equals("--exception"))
                {
                    argsMainList.Add(args[i]);
                }
                else
                {
                    argsPluginList.Add(args[i]);
                }
            }
            MainAndPluginArgs mpa = new MainAndPluginArgs();
            mpa.MainArgs = (string[]) argsMainList.ToArray(typeof (string));
            mpa.PluginArgs = (string[]) argsPluginList.ToArray(typeof(string));
            return mpa;
        }

        public static void Main(string[] args)
        {
            // Registers these assemblies with the IKVM runtime before any other work.
            Startup.addBootClassPathAssemby(Assembly.Load("Brirelio.Elm.Viewgen.Shared"));
            Startup.addBootClassPathAssemby(Assembly.Load("Brirelio.Elm.Viewgen.Plugin.Report.Ahv"));

            var options = new Options();
            bool parseLogfile = false;
            bool addLogFileName = false;

            var cp = new CommandLineParser();

            LogLevel logLevel = LogLevel.OFF;

            // Pre-scan of the raw arguments. -log is rewritten to --log and the code records
            // whether a file name follows it. -L/--logLevel sets the level from the next token,
            // and -h/--help forces INFO so the help text is visible.
            for (int i = 0; i < args.Length; i++) 
            {
                if (args.GetValue(i).Equals("-log") || args.GetValue(i).Equals("--log"))
                {
                    parseLogfile = true;
                    args.SetValue("--log", i);
                    try
                    {
                        // When -log is last or is followed by another option, a flag is set so
                        // that the default file name is inserted after it below.
                        if (! args[i+1].StartsWith("-"))
                        {
                            specialLogFile = args[i + 1];
                        } else {
                            addLogFileName = true;
                        }
                    }
                    catch (Exception)
                    {
                        addLogFileName = true;
                    }
                }
                if (args[i].Equals("-L") || args[i].Equals("--logLevel"))
                {
                    try
                    {
                        // An unknown level string gives OFF through GetLogLevel; a missing value
                        // throws here and also gives OFF.
                        logLevel = GetLogLevel(args[i+1]);
                    }
                    catch (Exception)
                    {
                        logLevel = LogLevel.OFF;
                    }
                }
                if (args[i].Equals("-h") || args[i].Equals("--help"))
                {
                    logLevel = LogLevel.INFO;
                }

            }

            if (addLogFileName)
            {
                // For example, '--log -p X' becomes '--log ./viewgen.log -p X' with the default
                // path, so the parser sees a value for the option.
                args = addStandardLogFile(args);
            }

            cp.ParseArguments(args, options);

            TextWriter directConsole;
            // A log file takes priority, sending output to a Logger on that file. Otherwise OFF
            // sends output to an in-memory StringWriter so it is not shown, INFO sends it to
            // stdout and ERROR to stderr.
            if (parseLogfile) 
            {
                directConsole = new Logger(specialLogFile, logLevel);
            } 
            else
            {
                switch (logLevel)
                {
                    case LogLevel.OFF:
                        directConsole = new StringWriter();
                        break;
                    case LogLevel.INFO:
                        directConsole = Console.Out;
                        break;
                    case LogLevel.ERROR:
                        directConsole = Console.Error;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }

            if (options.PrintVersion)
            {
                PrintVersions(directConsole);
            }

            // Any other Console output during processing, including from plugins, goes to
            // console.log in the temp directory. directConsole was captured before this redirect,
            // so INFO and ERROR output still reaches the real streams.
            using (new ConsoleToFile(Utils.GetTempDirectory() + "/console.log"))
            {
                DoMain(args, cp, options, directConsole);
            }
        }

        /// <summary>
        /// Rebuilds the arguments with specialLogFile inserted after each -log or --log token; all
        /// other tokens are copied unchanged.
        /// </summary>
        private static string[] addStandardLogFile(string[] args)
        {
            List<string> arrList = new List<string>();
            foreach (string tempStr in args)
            {
                if ("-log".Equals(tempStr) || "--log".Equals(tempStr))
                {
                    arrList.Add(tempStr);
                    arrList.Add(specialLogFile);
                } else {
                    arrList.Add(tempStr);
                }
            }
            return arrList.ToArray();
        }

        private static LogLevel GetLogLevel(Options options)
        {
            return GetLogLevel(options.logLevel);
        }

        /// <summary>
        /// The comparison is exact and case-sensitive. Anything other than the ERROR or INFO string
        /// values, including null, gives OFF.
        /// </summary>
        private static LogLevel GetLogLevel(string levelStr)
        {
            if (StringEnum.GetStringValue(LogLevel.ERROR).Equals(levelStr))
            {
                return LogLevel.ERROR;
            }

            if (StringEnum.GetStringValue(LogLevel.INFO).Equals(levelStr))
            {
                return LogLevel.INFO;
            }

            return LogLevel.OFF;
        }

        /// <summary>
        /// Splits the arguments, parses the main ones with output to directConsole, finds the
        /// plugin and invokes it on the loaded document. Errors are printed unless --exception was
        /// given, in which case they propagate. After a successful parse, temporary files are
        /// removed whatever the outcome.
        /// </summary>
        private static void DoMain(string[] args, ICommandLineParser parser, Options options, TextWriter directConsole)
        {
            MainAndPluginArgs mpargs = null;
            try
            {
                mpargs = SeparateArgsToMainAndPlugin(args);
            }
            catch (Exception)
            {
                // The split fails when a value-taking option is the last argument; the parser is
                // then run on an empty array with output to directConsole.
                parser.ParseArguments(new string[0], options, directConsole);
                if (mpargs != null && mpargs.MainArgsContains("--exception"))
                {
                    throw;
                }
                return;
            }

            if (parser.ParseArguments(mpargs.MainArgs, options, directConsole))
            {
                // 'statisticsreport', in any letter case, is treated as an alias for the
                // DocInfoReport plugin.
                if ("statisticsreport".Equals(options.Plugin.ToLower()))
                {
                    options.Plugin = "DocInfoReport";
                }

                try
                {
                    // The path is normalized to forward slashes before checking that the file exists.
                    options.Xml = Utils.SlashToBackslash(options.Xml);

                    if (!File.Exists(options.Xml))
                    {
                        throw new Exception("XML-File '" + options.Xml + "' does not exist!");
                    }

                    var doc = new ViewgenDocument(options.Xml);
                    var version = doc.GetVersion;
                    // A document whose version cannot be determined is rejected before any plugin
                    // is looked up.
                    if (version == Shared.Version.Unknown) throw new InvalidDataException("Not a valid ELM document");

                    bool plugin_found = false;
                    PluginServices.AvailablePlugin plugin = new PluginServices.AvailablePlugin();
                    // The first plugin whose name matches, ignoring case, and whose version equals
                    // the document's is used. With no match, the usage text, including every
                    // plugin's usage, is printed instead.
                    foreach (var availablePlugin in plugins)
                    {
                        plugin = availablePlugin;
                        if (options.Plugin.ToLower().Equals(plugin.PluginName.ToLower()) &&
                            plugin.Version == version)
                        {
                   
                            plugin_found = true;
                            break;
                        }
                    }

                    if (!plugin_found)
                    {
                        directConsole.WriteLine(options.GetUsage());
                        return;
                    }

                    var plugin_instance = PluginServices.CreateInstance(plugin);

                    if (options.Anonymize)
                    {
                        // only 2005-1002 goes to the anonymizer at the moment
                        var anonymizer = new Anonymizer();
                        anonymizer.Anonymize(doc);
                    }

                    if (options.LogFile != null)
                    {
                        // The command line is written without a trailing newline, so the plugin's
                        // output follows it directly.
                        directConsole.Write(Environment.CommandLine);
                        plugin_instance.Invoke(doc, mpargs.PluginArgs, directConsole, null);
                    }
                    else
                    {
                        plugin_instance.Invoke(doc, mpargs.PluginArgs, directConsole, null);
                    }
                }
                catch (Exception e)
                {
                    // With --exception the error propagates to the caller; otherwise its message,
                    // type and inner exceptions are printed.
                    if (options.DoException)
                    {
                        throw;
                    }
                    PrintException(e, directConsole);
                }
                finally
                {
                    Utils.TryToDeleteTempFiles();
                }
            }
            else
            {
                // Reached when the main arguments fail to parse. With --exception this throws,
                // unless the plugin arguments contain -h.
                if (mpargs.MainArgsContains("--exception") && !mpargs.PluginArgsContains("-h"))
                {
                    throw new Exception("Something might be wrong with the order of your arguments! Hint: Put required arguments first.");
                }
                directConsole.Write(Environment.CommandLine);
                Logger.WriteLine(directConsole, "Something might be wrong with the order of your arguments!", LogLevel.INFO);
                Logger.WriteLine(directConsole, "Hint: Put required arguments first.", LogLevel.INFO);
            }
        }

        /// <summary>
        /// Prints the message and type, then recurses into the inner exception, so a chain of three
        /// exceptions gives three message/type pairs.
        /// </summary>
        private static void PrintException(Exception exception, TextWriter directConsole)
        {
            Logger.WriteLine(directConsole, "ERROR: " + exception.Message, LogLevel.ERROR);
            Logger.WriteLine(directConsole, "TYPE: " + exception.GetType(), LogLevel.ERROR);
            if (exception.InnerException != null) {
                Logger.WriteLine(directConsole, "InnerException:", LogLevel.ERROR);
                PrintException(exception.InnerException, directConsole);
            }
        }

        /// <summary>
        /// Option fields filled by the command-line parser; -p and -x are marked required.
        /// </summary>
        private sealed class Options      
        {
            [Option("p", "plugin", Required = true, HelpText = "Specify plugin")]
            public string Plugin = string.Empty;

            [Option("a", "anonymize", Required = false, HelpText = "Anonymize the input document before processing")]
            public bool Anonymize;

            [Option("", "log", Required = false, HelpText = "Output is redirected to viewgen.log")]
            public string LogFile;

            [Option("L", "logLevel", Required = false, HelpText = "Set the logging level (OFF [=default] | INFO | ERROR)")]
            public string logLevel = "OFF";

            [Option("x", "xml", Required = true, HelpText = "Input xml document")]
            public string Xml;

            [Option("", "version", Required = false, HelpText = "Prints Version informations to stdout")]
            public bool PrintVersion;

            [Option("", "exception", Required = false, HelpText = "Throws runtime exceptions.")]
            public bool DoException;

            [HelpOption(HelpText = "Display this help screen.")]
            public string GetUsage()
            {
                var sb = new System.Text.StringBuilder();
                // The help text joins the option list with each discovered plugin's usage string,
                // and each string comes from a new plugin instance.
                HelpText helpText = new HelpText("Viewgen.NET, version " + Utils.GetVersionFromAssembly(Assembly.GetExecutingAssembly()));
                helpText.Copyright = new CopyrightInfo("Brirelio", 2012);
                helpText.AddOptions(this);
                sb.Append(helpText);

                foreach (var plugin in plugins)
                {
                    sb.AppendLine();
                    sb.Append(plugin.UsageString);
                }

                return sb.ToString();
            }
        }
    }
}
