using System;
using System.ServiceProcess;

namespace UPNotify
{
    /// <summary>
    /// The UPNotify service (run by mono-service here): its manager's timer does the work. The start
    /// parameter /verbose logs every run.
    /// </summary>
    public class UPNotifyService : ServiceBase
    {
        private UPNotifyManager m_Manager;

        public UPNotifyService()
        {
            ServiceName = "UPNotify";
            CanPauseAndContinue = true;
        }

        protected override void OnStart(string[] args)
        {
            m_Manager = new UPNotifyManager(Array.IndexOf(args, "/verbose") >= 0);
            m_Manager.Start();
        }

        protected override void OnStop()
        {
            m_Manager.Stop();
        }

        protected override void OnPause()
        {
            m_Manager.Pause();
        }

        protected override void OnContinue()
        {
            m_Manager.Continue();
        }

        public static void Main()
        {
            ServiceBase.Run(new UPNotifyService());
        }
    }
}
