/*
 * Starts the client's Main on an STA thread with the given command-line arguments, waits for its
 * start form, reads what the form shows and closes it. The tests then check the title, the status
 * text and the removal of leftover temp folders. Run also gives the client a private Mono registry
 * store with the .NET 4 Full key set. Afterwards it resets the static debug and experimental
 * flags, since all tests share one process. The last test calls FoldersCleaner directly: only
 * folders that matched a pattern when the pattern was registered are deleted.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using RaltaDor.IceNet.Client.Studio.SmartClient;
using RaltaDor.IceNet.Client.Studio.UI;
using RaltaDor.IceNet.Client.Studio.UI.Configuration;
using RaltaDor.IceNet.Client.Studio.WebProxy;
using RaltaDor.IceNet.Client.Studio.WebProxy.Utils;
using Xunit;

namespace Enterprise.Tests
{
    // The service that the tests name with -s:.
    public class SmartClientTestService : IDataService
    {
        /// <summary>
        /// The name the status line shows after "Data service: " when the client is started with
        /// -s: naming this type.
        /// </summary>
        public string Name { get { return "Test service"; } }

        public string OpenProjectOrSolution(string a_Path) { throw new NotSupportedException(); }
    }

    public class SmartClientTests
    {
        // Runs the client's Main as its start does, reads the shown start form (title and controls) and closes it.
        static string Run(params string[] args)
        {
            // The value the full .NET Framework sets, in a Mono registry store of the test's own, as smartclient.sh does.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "smartclient_registry"));
            // The key is written on each call, into the private store set just above and before
            // Main starts.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v4\\Full"))
                key.SetValue("Install", 1);
            string shown = null;
            var thread = new Thread(() => Program.Main(args));
            // Windows Forms needs a single-threaded apartment for its forms, so Main runs on its
            // own STA thread.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            try
            {
                // Polls every 100 ms, at most 300 times (about 30 s), until the start form is
                // visible or Main has ended. The form is read and closed through Invoke because
                // its controls belong to the client's thread.
                for (int i = 0; i < 300 && shown == null && thread.IsAlive; i++)
                {
                    Thread.Sleep(100);
                    StartForm form = Application.OpenForms.OfType<StartForm>().FirstOrDefault();
                    if (form != null && form.IsHandleCreated && form.Visible)
                        shown = (string)form.Invoke((Func<string>)(() =>
                        {
                            string texts = form.Text + "\n" + string.Join("\n", form.Controls.Cast<Control>().Select(c => c.Text));
                            form.Close();
                            return texts;
                        }));
                }
                // Closing the start form must let Main return within 30 s; otherwise the test
                // fails instead of hanging.
                Assert.True(thread.Join(30000), "the client did not end");
            }
            finally
            {
                // These static flags are reset even when the run fails, so a switch given in one
                // test cannot show up in the next.
                ConfigurationHelper.EnableDebugMode = false;
                ConfigurationHelper.EnableExperimentalFeatures = false;
            }
            Assert.NotNull(shown);
            return shown;
        }

        [Fact]
        public void ProjectIsOpenedWithTheDesktopServiceAndLeftoversAreDeletedAtTheEnd()
        {
            // A random tag keeps each run's project and folders apart. The icedoc_ and
            // icedevreport_ folders are expected to be deleted, while icedocs without the
            // underscore must survive and is removed by the test itself.
            string tag = Path.GetRandomFileName();
            string project = Path.Combine(Path.GetTempPath(), "smartclient_" + tag + ".icesln");
            File.WriteAllText(project, "<Solution Name=\"Payroll\" />");
            string leftover = Path.Combine(Path.GetTempPath(), "icedoc_" + tag);
            string report = Path.Combine(Path.GetTempPath(), "icedevreport_" + tag);
            string other = Path.Combine(Path.GetTempPath(), "icedocs" + tag);
            Directory.CreateDirectory(Path.Combine(leftover, "sub"));
            Directory.CreateDirectory(report);
            Directory.CreateDirectory(other);

            string shown = Run(project, "-debug");

            Assert.Contains("IceNet Studio - " + project, shown);
            Assert.Contains("<Solution Name=\"Payroll\" />", shown);
            Assert.Contains("Data service: Desktop (local files)    Debug mode", shown);
            Assert.False(Directory.Exists(leftover));
            Assert.False(Directory.Exists(report));
            Assert.True(Directory.Exists(other));
            Directory.Delete(other);
        }

        [Fact]
        public void ServiceSwitchLoadsTheNamedServiceAndOpensNoProject()
        {
            // The -s: switch takes an assembly-qualified type name, "type,assembly". -dev is
            // expected to turn on experimental features but not debug mode.
            string shown = Run("-s:Enterprise.Tests.SmartClientTestService,Enterprise.Tests", "-dev");

            Assert.Contains("Data service: Test service    Experimental features", shown);
            Assert.DoesNotContain("Debug mode", shown);
            Assert.Contains("No project or solution opened.", shown);
        }

        [Fact]
        public void SwitchInFirstPlaceIsNoProjectPath()
        {
            // With a switch in first place, the path after it is not opened, and the default
            // desktop service is used.
            string shown = Run("-experimental", "Payroll.icesln");

            Assert.Contains("Data service: Desktop (local files)    Experimental features", shown);
            Assert.Contains("No project or solution opened.", shown);
        }

        [Fact]
        public void FoldersCleanerDeletesTheFoldersThatMatchedAtRegistrationOnly()
        {
            var dir = new DirectoryInfo(Path.Combine(Path.GetTempPath(), "foldersclean_" + Path.GetRandomFileName()));
            dir.CreateSubdirectory("icedoc_1").CreateSubdirectory("inner");
            dir.CreateSubdirectory("icedoc_2");
            dir.CreateSubdirectory("icedocument");
            dir.CreateSubdirectory("report_1");
            File.WriteAllText(Path.Combine(dir.FullName, "icedoc_file"), "");

            // Matching happens at registration: icedoc_1 (with its inner folder) and icedoc_2 are
            // deleted. icedoc_new, created afterwards, stays, as do the file icedoc_file,
            // icedocument and report_1.
            FoldersCleaner.RegisterOldDirectoryPattern(dir, "icedoc_*");
            dir.CreateSubdirectory("icedoc_new");
            FoldersCleaner.Delete();

            // Names are sorted ordinally so the comparison does not depend on the order the file
            // system returns them in.
            Assert.Equal(new[] { "icedoc_file", "icedoc_new", "icedocument", "report_1" },
                dir.GetFileSystemInfos().Select(f => f.Name).OrderBy(n => n, StringComparer.Ordinal));
            dir.Delete(true);
        }
    }
}
