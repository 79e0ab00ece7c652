/*
 * Redirects both Console.Out and Console.Error into one file while an instance is alive: the
 * constructor saves the current writers, creates the file's directory if the path names one, and
 * installs an auto-flushing writer. Dispose restores the saved writers and then closes the file.
 */
using System;
using System.IO;

namespace Brirelio.Elm.Viewgen
{
    public class ConsoleToFile : IDisposable
    {
        private readonly StreamWriter fileOutput;
        private readonly TextWriter oldOutput;
        private readonly TextWriter oldError;

        public ConsoleToFile(string outFileName)
        {
            oldOutput = Console.Out;
            oldError = Console.Error;
            string dir = Path.GetDirectoryName(outFileName);
            if (dir != null && dir.Length > 0)
                Directory.CreateDirectory(dir);
            fileOutput = new StreamWriter(new FileStream(outFileName, FileMode.Create));
            fileOutput.AutoFlush = true;
            Console.SetOut(fileOutput);
            Console.SetError(fileOutput);
        }

        public void Dispose()
        {
            Console.SetOut(oldOutput);
            Console.SetError(oldError);
            fileOutput.Close();
        }
    }
}
