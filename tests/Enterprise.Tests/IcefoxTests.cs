/*
 * Runs the IceFoX converter's entry point in-process and checks its exit code and output. With a
 * .fo file and a .pdf or .RTF target it returns 0 and writes a document containing the page text;
 * with a single argument it prints usage and returns -1.
 */
using System;
using System.IO;
using Xunit;

namespace Enterprise.Tests
{
    public class IcefoxTests
    {
        static int Run(params string[] args)
        {
            // Invokes Main by reflection; the array is wrapped so that it is passed as the single
            // string[] parameter, and the result is cast to the int exit code.
            return (int)typeof(RaltaDor.IceNet.Studio.IceFoX.Program).Assembly.EntryPoint.Invoke(null, new object[] { args });
        }

        [Fact]
        public void FoFileBecomesPdfOrRtf()
        {
            string dir = FopPdf.TempDir("icefox");
            string fo = Path.GetFullPath(Path.Combine("data", "icefox", "hello.fo"));
            Assert.Equal(0, Run(fo, Path.Combine(dir, "hello.pdf")));
            Assert.Contains("iceFoX test page", FopPdf.Text(Path.Combine(dir, "hello.pdf")));

            Assert.Equal(0, Run(fo, Path.Combine(dir, "hello.RTF")));
            string rtf = File.ReadAllText(Path.Combine(dir, "hello.RTF"));
            Assert.StartsWith("{\\rtf1", rtf);
            Assert.Contains("iceFoX test page", rtf);
        }

        [Fact]
        public void OtherArgumentCountPrintsUsage()
        {
            var output = new StringWriter();
            TextWriter old = Console.Out;
            // Console output is captured so the usage text can be checked, and the finally block
            // restores the old writer even if the assertion fails.
            Console.SetOut(output);
            try
            {
                Assert.Equal(-1, Run(Path.Combine("data", "icefox", "hello.fo")));
            }
            finally
            {
                Console.SetOut(old);
            }
            Assert.Contains("Usage: icefox.exe <XSL-FO file> <PDF file>", output.ToString());
        }
    }
}
