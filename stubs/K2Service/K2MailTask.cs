// Stand-in for the K2Service framework's K2MailTask (the framework is not served): a mail whose body a
// subclass extends, sent through System.Net.Mail to the SMTP host named by the manager's settings
// MailSmtpHost, MailSmtpPort and MailFrom.
using System.Net.Mail;
using System.Text;

namespace K2Service
{
    public class K2MailTask
    {
        private K2ServiceManager m_Manager;
        private string m_Subject;
        private string m_Body;

        public K2MailTask(K2ServiceManager Manager, string MailSubject, string MailBody)
        {
            m_Manager = Manager;
            m_Subject = MailSubject;
            m_Body = MailBody;
        }

        public string Body
        {
            get
            {
                var sbBody = new StringBuilder();
                AppendBody(ref sbBody);
                return sbBody.ToString();
            }
        }

        protected virtual void AppendBody(ref StringBuilder sbBody)
        {
            sbBody.Append(m_Body);
        }

        public void Send(string MailTo)
        {
            using (var client = new SmtpClient(m_Manager.GetApplicationSetting("MailSmtpHost", true, "127.0.0.1", null),
                int.Parse(m_Manager.GetApplicationSetting("MailSmtpPort", false, "25", null))))
            using (var message = new MailMessage(m_Manager.GetApplicationSetting("MailFrom", false, "upnotify@localhost", null), MailTo, m_Subject, Body))
            {
                client.Send(message);
            }
        }
    }
}
