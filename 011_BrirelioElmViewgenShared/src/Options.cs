/*
 * Command-line fields the CommandLine parser fills from short or long option names; options left
 * unset keep the defaults below.
 */
using System;
using CommandLine;

namespace Brirelio.Elm.Viewgen.Shared
{
    /// <summary>
    /// Container für Commandline-Args.
    /// </summary>
    public class Options
    {
        [Option("f", "outputFilename", Required = false, HelpText = "Output filename (Default=.\\{inputFilename}.pdf)")]
        public String OutputFilename;

        [Option("v", "viewer", Required = false, HelpText = "If specified the default PDF viewer with the resulting document is opened")]
        public bool Viewer = false;

        /// <summary>
        /// GetOutputFilename treats ".", like an empty value, as no directory given.
        /// </summary>
        [Option("o", "outputDir", Required = false, HelpText = "Output directory (Default=Current directory)")]
        public String OutputDirectory = ".";
    }
}
