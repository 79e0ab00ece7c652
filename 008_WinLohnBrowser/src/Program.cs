using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;

namespace WinLohnBrowser
{
    /// <summary>
    /// Starts the ELM module on one tenant: WinLohnBrowser.exe [TENANT-FOLDER [CONFIG-FOLDER]].
    /// Without arguments the folders come from the settings MandantDir and ConfigLohn of
    /// WinLohnBrowser.exe.config; the configuration and certificate folder defaults to the tenant.
    /// </summary>
    static class Program
    {
        public static string m_MandantDir = "";
        public static string m_ProgramDataSageDataConfigLohn = "";
        public static string m_Language = "";

        [STAThread]
        static void Main(string[] args)
        {
            m_MandantDir = args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["MandantDir"];
            m_ProgramDataSageDataConfigLohn = args.Length > 1 ? args[1] : ConfigurationManager.AppSettings["ConfigLohn"];
            m_Language = ConfigurationManager.AppSettings["Language"] ?? "";

            if (string.IsNullOrEmpty(m_MandantDir) || !Directory.Exists(m_MandantDir))
            {
                MessageBox.Show("Mandant nicht gefunden: " + m_MandantDir, "WinLohnBrowser", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            m_MandantDir = Path.GetFullPath(m_MandantDir).TrimEnd(Path.DirectorySeparatorChar);
            if (string.IsNullOrEmpty(m_ProgramDataSageDataConfigLohn)) m_ProgramDataSageDataConfigLohn = m_MandantDir;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new ELMFilter());
        }
    }
}
