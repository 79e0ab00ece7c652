using RaltaDor.IceNet.Client.Studio.UI;
using RaltaDor.IceNet.Client.Studio.WebProxy;
using System;
using System.Windows.Forms;

namespace RaltaDor.IceNet.Client.Studio.SmartClient
{
    /// <summary>
    /// The studio client: opens the initial project or solution through the data service and builds the start form.
    /// </summary>
    public class SmartClient
    {
        private bool m_Inited;

        public StartForm StartForm { get; private set; }

        /// <param name="a_Service">the data service; null when none was chosen</param>
        /// <param name="a_InitProjectOrSolution">project or solution to open; null opens none</param>
        public SmartClient(IDataService a_Service, string a_InitProjectOrSolution)
        {
            string content = null;
            if (a_InitProjectOrSolution != null)
            {
                try
                {
                    content = a_Service.OpenProjectOrSolution(a_InitProjectOrSolution);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("The project or solution '" + a_InitProjectOrSolution + "' could not be opened:\r\n\r\n" + ex.Message, "IceNet Studio", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            StartForm = new StartForm(a_Service, a_InitProjectOrSolution, content);
            m_Inited = true;
        }

        /// <summary>
        /// True when the initial project or solution was opened and the start form is ready.
        /// </summary>
        public bool IsInited()
        {
            return m_Inited;
        }
    }
}
