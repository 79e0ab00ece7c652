/*
 * Starts the desktop client by fixing the thread culture, assigning the diagram and layout library
 * license keys and checking the registry for the .NET 4 Full Profile. It then reads command-line
 * switches to choose the data service, set configuration flags and pick an optional initial
 * project or solution. Temporary folder patterns are registered, the main form's message loop
 * runs, and `FoldersCleaner.Delete` is called once that loop ends.
 */
using RaltaDor.IceNet.Client.Studio.UI;
using RaltaDor.IceNet.Client.Studio.UI.Configuration;
using RaltaDor.IceNet.Client.Studio.WebProxy;
using RaltaDor.IceNet.Client.Studio.WebProxy.Utils;
using Microsoft.Win32;
using System;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using System.IO;
using System.Globalization;
using System.Threading;

namespace RaltaDor.IceNet.Client.Studio.SmartClient
{
    public class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            // Invariant culture for both formatting and resource lookup makes number and date
            // handling independent of the user's regional settings.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
            Lassalle.Flow.AddFlow.LicenseKey = "<ADDFLOW_LICENSE_KEY>";
            Lassalle.Flow.Layout.Hierarchic.HFlow.LicenseKey = "<ADDFLOW_LAYOUT_LICENSE_KEY>";
            Lassalle.Flow.Layout.Orthogonal.OFlow.LicenseKey = "<ADDFLOW_LAYOUT_LICENSE_KEY>";
            Lassalle.Flow.Layout.Symmetric.SFlow.LicenseKey = "<ADDFLOW_LAYOUT_LICENSE_KEY>";
            Lassalle.Flow.Layout.Tree.TFlow.LicenseKey = "<ADDFLOW_LAYOUT_LICENSE_KEY>";

            // Called before any form or control is created, so every window uses visual styles.
            Application.EnableVisualStyles();

            bool fullDotNetFrameworkInstalled = false;
            // `OpenSubKey` returns null when the key is absent, which counts as not installed;
            // otherwise the `Install` value must read "1".
            RegistryKey frameworkKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v4\\Full");
            if (frameworkKey != null && Convert.ToString(frameworkKey.GetValue("Install")) == "1")
            {
                fullDotNetFrameworkInstalled = true;
            }

            // Cancel returns from `Main` before any service or UI is created, while Retry
            // continues startup regardless.
            if (!fullDotNetFrameworkInstalled && MessageBox.Show("The Microsoft .NET Framework 4.0 (Full Profile) must be installed and could not be detected. The Client Profile is not sufficient.\r\n\r\n" +
                "Press [Cancel] to terminate the program. Press [Retry] to start the program anyway. It is likely that it fails when the missing components are accessed.", ".NET Framework Missing", MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
            {
                return;
            }
            IDataService serviceInstance = null;
            // This stays true only when the first argument is neither a `-s:` switch nor a mode
            // switch, so `args[0]` can be taken as the project or solution to open.
            bool useServiceInstanceRedirection = true;
            // commandline argument (use alternative implementation)?
            if (args.Length > 0 && args[0].StartsWith("-s:"))
            {
                // The expected form is `-s:TypeName,AssemblyName`; for example, `-s:My.Svc,MyAsm`
                // loads `MyAsm` and creates `My.Svc` with its parameterless constructor.
                string strServiceName = args[0].Substring("-s:".Length);
                string s = strServiceName.Split(',')[0];
                Assembly a = Assembly.Load(strServiceName.Split(',')[1]);
                serviceInstance = (IDataService)a.CreateInstance(s);
                useServiceInstanceRedirection = false;
            }

            // experimental mode?
            int experimentalArgIndex = Array.IndexOf(args, "-experimental");
            // Switches are found at any position, but only position 0 affects redirection.
            if (experimentalArgIndex >= 0)
            {
                ConfigurationHelper.EnableExperimentalFeatures = true;
                if (experimentalArgIndex == 0) useServiceInstanceRedirection = false;
            }

            // debug mode?
            int debugArgIndex = Array.IndexOf(args, "-debug");
            if (debugArgIndex >= 0)
            {
                ConfigurationHelper.EnableDebugMode = true;
                if (debugArgIndex == 0) useServiceInstanceRedirection = false;
            }

            // dev mode?
            int devArgIndex = Array.IndexOf(args, "-dev");
            if (devArgIndex >= 0)
            {
                // `-dev` enables the same experimental flag as `-experimental`.
                ConfigurationHelper.EnableExperimentalFeatures = true;
                if (devArgIndex == 0) useServiceInstanceRedirection = false;
            }

            // cleanup temp folder
            #region clean temp folders
            FoldersCleaner.RegisterOldDirectoryPattern(new DirectoryInfo(System.IO.Path.GetTempPath()), "icedoc_*");
            #endregion

            #region clean temp folders
            // `FoldersCleaner.Delete` is called only after the message loop ends.
            FoldersCleaner.RegisterOldDirectoryPattern(new DirectoryInfo(System.IO.Path.GetTempPath()), "icedevreport_*");
            #endregion

            string initProjectOrSolution = null;
            if (args.Length > 0 && useServiceInstanceRedirection)
            {
                // With `app.exe MySolution`, "MySolution" is opened, whereas `app.exe -debug
                // MySolution` opens nothing because `args[0]` is the switch.
                initProjectOrSolution = args[0];
            }
            if (args.Length == 0 || !args[0].StartsWith("-s:"))
            {
                // Without a leading `-s:` switch, the built-in desktop service is used, receiving
                // the debug flag and no log handler.
                serviceInstance = new CDesktopServiceImpl(ConfigurationHelper.EnableDebugMode, /*a_LogEventHandler:*/null);
            }
            SmartClient desktopGUI = new SmartClient(serviceInstance, initProjectOrSolution);
            // If initialisation fails, no message loop runs, but the folder cleanup below still
            // executes.
            if (desktopGUI.IsInited())
            {
                Application.Run(desktopGUI.StartForm);
            }

            FoldersCleaner.Delete();
        }
    }
}
