/*
 * Mutable container pairing a file name, request ID, job key and message with a request context
 * and a job; each property reads and writes its own field directly, without checks.
 */
using Brirelio.Elm.Transmitter;

namespace WinLohnBrowser
{
    public class ValidateInfos
    {
        string file, reqID, jobID, message;

        RequestContextType context;
        JobType job;

        public string FileName { get { return file; } set { file = value; } }
        public string RequestID { get { return reqID; } set { reqID = value; } }
        /// <summary>
        /// JobKey is backed by the field jobID.
        /// </summary>
        public string JobKey { get { return jobID; } set { jobID = value; } }
        public string Message { get { return message; } set { message = value; } }
        public RequestContextType Context { get { return context; } set { context = value; } }
        public JobType Job { get { return job; } set { job = value; } }
    }
}
