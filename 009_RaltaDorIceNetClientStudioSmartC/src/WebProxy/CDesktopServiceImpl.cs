using System;
using System.IO;

namespace RaltaDor.IceNet.Client.Studio.WebProxy
{
    /// <summary>
    /// Receives the log messages of a data service.
    /// </summary>
    public delegate void LogEventHandler(string a_Message);

    /// <summary>
    /// The desktop data service: projects and solutions are files on the local disk.
    /// </summary>
    public class CDesktopServiceImpl : IDataService
    {
        private bool m_Debug;
        private LogEventHandler m_LogEventHandler;

        /// <param name="a_Debug">log each call of the service</param>
        /// <param name="a_LogEventHandler">receives the log; null writes it to the console</param>
        public CDesktopServiceImpl(bool a_Debug, LogEventHandler a_LogEventHandler)
        {
            m_Debug = a_Debug;
            m_LogEventHandler = a_LogEventHandler;
        }

        public string Name
        {
            get { return "Desktop (local files)"; }
        }

        public string OpenProjectOrSolution(string a_Path)
        {
            Log("OpenProjectOrSolution " + Path.GetFullPath(a_Path));
            return File.ReadAllText(a_Path);
        }

        private void Log(string a_Message)
        {
            if (!m_Debug) return;
            if (m_LogEventHandler != null) m_LogEventHandler(a_Message);
            else Console.Error.WriteLine(a_Message);
        }
    }
}
