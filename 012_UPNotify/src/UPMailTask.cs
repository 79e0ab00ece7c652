/*
 * Builds the text body of a notification mail about a request for one company. The constructor
 * stores the notification details, and the optional SetRequest, SetTask, SetResponse and
 * SetResponseLog calls fill further fields that AppendBody reads when it composes the body, so
 * they must be made before the body is built. Sections are added only when their data is present:
 * nothing beyond the notification line appears unless SetRequest supplied a non-blank request
 * GUID, and the task, response end, record, message and log lines each have their own test inside
 * that block.
 */
using K2Service;
using System;
using System.Text;

namespace UPNotify
{
    class UPMailTask : K2MailTask
    {
        //.ctor attributes
        private string m_Company = string.Empty;
        private int m_NotifyType;
        private string m_NotifyUser = string.Empty;
        private DateTime m_NotifyDate = DateTime.MinValue;
        private string m_NotifyGUID = string.Empty;

        //SetRequest method
        private string m_RequestUser = string.Empty;
        private string m_RequestDescription = string.Empty;
        private DateTime m_RequestDate = DateTime.MinValue;
        private DateTime m_RequestRunAtDate = DateTime.MinValue;
        private string m_RequestGUID = string.Empty;
        
        //SetTask method
        private string m_Task = string.Empty;
        private string m_TaskDescription = string.Empty;
        private int m_TaskStep;

        //SetResponse method
        private DateTime m_ResponseDate = DateTime.MinValue;
        /// <summary>
        /// Left at DateTime.MinValue unless SetResponse runs, which keeps the end-date line hidden
        /// because it then never exceeds the start date.
        /// </summary>
        private DateTime m_ResponseEndDate = DateTime.MinValue;
        private int m_ResponseRecordCount;
        private int m_ResponseDoneRecord;
        private int m_ResponseBadRecord;
        private string m_ResponseMessage = string.Empty;

        //SetResponseLog method
        private string m_ResponseLogFile = string.Empty;
        private int m_ResponseLogErrors;
        private int m_ResponseLogWarnings;
        private int m_ResponseLogMessages;
        
        public UPMailTask(UPNotifyManager NotifyManager, string MailSubject, string Company, int NotifyType, string NotifyUser, DateTime NotifyDate, string NotifyGUID)
            : base(NotifyManager, MailSubject, "")
        {
            m_Company = Company;
            m_NotifyType = NotifyType;
            m_NotifyUser = NotifyUser;
            m_NotifyDate = NotifyDate;
            m_NotifyGUID = NotifyGUID;
        }

        public void SetRequest(string RequestUser, DateTime RequestDate, string RequestDescription, DateTime RequestRunAtDate, string RequestGUID)
        {
            m_RequestUser = RequestUser;
            m_RequestDate = RequestDate;
            m_RequestDescription = RequestDescription;
            m_RequestRunAtDate = RequestRunAtDate;
            m_RequestGUID = RequestGUID;
        }

        public void SetTask(string Task, string TaskDescription, int TaskStep)
        {
            m_Task = Task;
            m_TaskDescription = TaskDescription;
            m_TaskStep = TaskStep;
        }

        public void SetResponse(DateTime ResponseDate, DateTime ResponseEndDate, int ResponseRecordCount, int ResponseDoneRecord, int ResponseBadRecord, string ResponseMessage)
        {
            m_ResponseDate = ResponseDate;
            m_ResponseEndDate = ResponseEndDate;
            m_ResponseRecordCount = ResponseRecordCount;
            m_ResponseDoneRecord = ResponseDoneRecord;
            m_ResponseBadRecord = ResponseBadRecord;
            m_ResponseMessage = ResponseMessage;
        }

        public void SetResponseLog(string ResponseLogFile, int ResponseLogErrors, int ResponseLogWarnings, int ResponseLogMessages)
        {
            m_ResponseLogFile = ResponseLogFile;
            m_ResponseLogErrors = ResponseLogErrors;
            m_ResponseLogWarnings = ResponseLogWarnings;
            m_ResponseLogMessages = ResponseLogMessages;
        }

        protected override void AppendBody(ref StringBuilder sbBody)
        {
            // The base text comes first, then the company line followed by a blank line, then the
            // notification line whose format gets the type number, its description, the user, the
            // date and the GUID as {0} to {4}.
            base.AppendBody(ref sbBody);

            sbBody.AppendFormat(Properties.Resources.ResourceManager.GetString(@"mbCompany") + "\r\n\r\n", m_Company);

            sbBody.AppendFormat(Properties.Resources.ResourceManager.GetString(@"mbNOTIFY") + "\r\n",
                m_NotifyType, UPNotifyManager.GetNotifyDescription(m_NotifyType), m_NotifyUser, m_NotifyDate, m_NotifyGUID);

            // A blank or whitespace-only request GUID suppresses every section below, including
            // the response, even if SetTask or SetResponse was called.
            if (!string.IsNullOrWhiteSpace(m_RequestGUID))
            {
                sbBody.AppendFormat("\r\n" + Properties.Resources.ResourceManager.GetString(@"mbREQUEST") + "\r\n",
                    m_RequestDescription, m_RequestRunAtDate, m_RequestUser, m_RequestDate, m_RequestGUID);

                if (!string.IsNullOrWhiteSpace(m_Task))
                {
                    sbBody.AppendFormat("\r\n" + Properties.Resources.ResourceManager.GetString(@"mbTASK") + "\r\n",
                        m_TaskDescription, m_Task, m_TaskStep);
                }
            
                // The response start line is written whenever a request is present, so without
                // SetResponse it shows DateTime.MinValue.
                sbBody.AppendFormat("\r\n" + Properties.Resources.ResourceManager.GetString(@"mbRESPONSE") + "\r\n", 
                    m_ResponseDate);
                // The end line and elapsed time appear only when the end is later than the start;
                // for example 10:00 to 10:05 prints the end and 00:05:00, while equal times print
                // nothing.
                if (m_ResponseEndDate > m_ResponseDate)
                {
                    sbBody.AppendFormat("\r\n" + Properties.Resources.ResourceManager.GetString(@"mbRESPONSEEND") + "\r\n", 
                        m_ResponseEndDate, m_ResponseEndDate - m_ResponseDate);
                }
                // The tab-indented detail lines follow; the record counts show if any of the three
                // is non-zero, so 0, 0, 0 is skipped but 10, 8, 2 is printed.
                if ((m_ResponseRecordCount != 0) || (m_ResponseDoneRecord != 0) || (m_ResponseBadRecord != 0))
                {
                    sbBody.AppendFormat("\t" + Properties.Resources.ResourceManager.GetString(@"mbRESPONSERECORDS") + "\r\n",
                        m_ResponseRecordCount, m_ResponseDoneRecord, m_ResponseBadRecord);
                }
                if (!string.IsNullOrWhiteSpace(m_ResponseMessage))
                {
                    sbBody.AppendFormat("\t" + Properties.Resources.ResourceManager.GetString(@"mbRESPONSEMESSAGE") + "\r\n",
                        m_ResponseMessage);
                }
                // The log line depends only on a non-blank file name; its error, warning and
                // message counts are printed even when all are zero.
                if (!string.IsNullOrWhiteSpace(m_ResponseLogFile))
                {
                    sbBody.AppendFormat("\t" + Properties.Resources.ResourceManager.GetString(@"mbRESPONSELOG") + "\r\n",
                        m_ResponseLogFile, m_ResponseLogErrors, m_ResponseLogWarnings, m_ResponseLogMessages);
                }
            }
        }
    }
}
