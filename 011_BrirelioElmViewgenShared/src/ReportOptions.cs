/*
 * Adds report options to Options; the facade copies Lang, Specimen and TempDirectory into
 * ReportInfo.
 */
using System;
using CommandLine;
namespace Brirelio.Elm.Viewgen.Shared
{
    /// <summary>
    /// Container für Commandline-Args.
    /// </summary>
    public class ReportOptions : Options
    {
        [Option("l", "language", Required = false, HelpText = "Language DE|FR|IT (Default=DE)")]
        public Language Lang = Language.DE;

        /// <summary>
        /// When set, ReportInfo.HasSpecimen makes AbstractReport use the specimen background image.
        /// </summary>
        [Option("w", "specimen", Required = false, HelpText = "Adds a watermark to the document")]
        public bool Specimen = false;

        /// <summary>
        /// Same default as ReportInfo.TempDirectory.
        /// </summary>
        [Option("t", "tempDir", Required = false, HelpText = "Directory for temporary files (Default=User's default temporary directory)")]
        public string TempDirectory = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + Constants.VIEWGEN_TEMP_DIR;
    }
}
