/*
 * Carries one report run's settings from the facade to AbstractReport, with defaults: German, no
 * viewer, no specimen, and a temp folder under LocalApplicationData.
 */
using System;

namespace Brirelio.Elm.Viewgen.Shared
{
    public class ReportInfo
    {
        public string OutputFilename;
        public string TempDirectory;
        public Language Language;
        public bool Viewer;
        /// <summary>
        /// Empty means AbstractReport picks the specimen or the plain image.
        /// </summary>
        public string BackgroundImage;
        public bool HasSpecimen{ get; set; }
        public System.IO.TextWriter Logger;

        public ReportInfo()
        {
            OutputFilename = null;
            TempDirectory = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + Constants.VIEWGEN_TEMP_DIR;
            Language = Language.DE;
            Viewer = false;
            BackgroundImage = "";
            HasSpecimen = false;
            Logger = null;
        }

        /// <summary>
        /// Copies five settings; in the copy, TempDirectory goes back to its default and Logger to
        /// null.
        /// </summary>
        public ReportInfo clone()
        {
            var clone = new ReportInfo();
            clone.OutputFilename = OutputFilename;
            clone.Language = Language;
            clone.Viewer = Viewer;
            clone.BackgroundImage = BackgroundImage;
            clone.HasSpecimen = HasSpecimen;

            return clone;
        }
    }
}
