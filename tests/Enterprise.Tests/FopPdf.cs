/*
 * Test helpers: Text fails unless the file starts with the PDF signature and returns pdftotext's
 * layout text, and TempDir creates a new, uniquely named temp folder.
 */
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Enterprise.Tests
{
    // Reads what a PDF shows, with poppler's pdftotext.
    static class FopPdf
    {
        public static string Text(string pdf)
        {
            Assert.StartsWith("%PDF", File.ReadAllText(pdf).Substring(0, 4));
            // The output name "-" sends the text to standard output, which is read fully before
            // WaitForExit.
            var info = new ProcessStartInfo("pdftotext", "-layout \"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true };
            using (var process = Process.Start(info))
            {
                string text = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return text;
            }
        }

        public static string TempDir(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), name + "_" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
