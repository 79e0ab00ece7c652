using System;
using System.Collections.Generic;
using System.IO;

namespace WinLohnBrowser.brimeto
{
    internal static class Tools
    {
        /// <summary>
        /// Writes the messages to PREFIX + timestamp + ".log" in logDir; nothing when logDir is
        /// null or missing.
        /// </summary>
        public static void WriteToLog(IList<string> messages, DirectoryInfo logDir, string prefix)
        {
            if (logDir == null || !logDir.Exists || messages == null) return;
            string file = Path.Combine(logDir.FullName, prefix + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".log");
            File.AppendAllLines(file, messages);
        }
    }
}
