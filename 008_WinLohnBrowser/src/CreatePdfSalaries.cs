using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Brirelio.Elm.Transmitter;

namespace WinLohnBrowser
{
    /// <summary>
    /// Makes the PDFs of a declaration through the Viewgen report generator
    /// (Brirelio.Elm.Viewgen.exe -p PLUGIN -x FILE.xml -o FOLDER, setting "Viewgen", else beside the
    /// program): the AHV salary statement of a declaration file and the AHV proof of insurance of
    /// a result file. The PDF is written beside the XML file, under its name.
    /// </summary>
    public class CreatePdfSalaries
    {
        public const string AhvReport = "AhvReport";
        public const string AhvProofOfInsuranceReport = "AhvProofOfInsuranceReport";

        /// <summary>
        /// One PDF per result file of the request.
        /// </summary>
        public void MakePdfAhvAusweis(List<ResultList> Results)
        {
            if (Results == null) return;
            foreach (ResultList result in Results)
            {
                if (result.SalaryResultResponse != null && !string.IsNullOrEmpty(result.ResponseFile))
                    RunViewgen(AhvProofOfInsuranceReport, result.ResponseFile);
            }
        }

        /// <summary>
        /// The PDF of the salaries of the saved request file xmlFile.
        /// </summary>
        public void MakeSalariesPdf(DeclareSalaryRequest Request, string xmlFile)
        {
            if (Request == null || string.IsNullOrEmpty(xmlFile) || !File.Exists(xmlFile)) return;
            RunViewgen(AhvReport, xmlFile);
        }

        private void RunViewgen(string plugin, string xmlFile)
        {
            string viewgen = ConfigurationManager.AppSettings["Viewgen"];
            if (string.IsNullOrEmpty(viewgen)) viewgen = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Brirelio.Elm.Viewgen.exe");
            if (!File.Exists(viewgen))
            {
                MessageBox.Show("Viewgen nicht gefunden: " + viewgen, "PDF", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Under Mono the .exe runs through the mono command.
            bool mono = Type.GetType("Mono.Runtime") != null;
            ProcessStartInfo psi = new ProcessStartInfo(mono ? "mono" : viewgen,
                (mono ? "\"" + viewgen + "\" " : "") + "-p " + plugin + " -x \"" + xmlFile + "\" -o \"" + Path.GetDirectoryName(xmlFile) + "\"");
            psi.UseShellExecute = false;
            psi.WorkingDirectory = Path.GetDirectoryName(xmlFile);
            using (Process p = Process.Start(psi))
                p.WaitForExit();
        }
    }
}
