using RaltaDor.IceNet.Client.Studio.UI.Configuration;
using RaltaDor.IceNet.Client.Studio.WebProxy;
using System.Drawing;
using System.Windows.Forms;

namespace RaltaDor.IceNet.Client.Studio.UI
{
    /// <summary>
    /// The start form of the studio: the data service, the switches and the opened project or solution.
    /// </summary>
    public class StartForm : Form
    {
        /// <summary>
        /// A null a_ProjectOrSolution means nothing is open: the title gets no suffix and a_Content
        /// is ignored. A null a_Service is shown as "none".
        /// </summary>
        public StartForm(IDataService a_Service, string a_ProjectOrSolution, string a_Content)
        {
            Text = "IceNet Studio" + (a_ProjectOrSolution == null ? "" : " - " + a_ProjectOrSolution);
            ClientSize = new Size(800, 560);

            TextBox contentBox = new TextBox();
            contentBox.Multiline = true;
            contentBox.ReadOnly = true;
            contentBox.ScrollBars = ScrollBars.Both;
            contentBox.WordWrap = false;
            contentBox.Dock = DockStyle.Fill;
            // The "no project" text replaces a_Content even when content was passed.
            contentBox.Text = a_ProjectOrSolution == null ? "No project or solution opened." : a_Content;
            Controls.Add(contentBox);

            Label statusLabel = new Label();
            statusLabel.Dock = DockStyle.Top;
            // The two configuration flags are read once here; later changes do not update the
            // label.
            statusLabel.Text = "Data service: " + (a_Service == null ? "none" : a_Service.Name)
                + (ConfigurationHelper.EnableExperimentalFeatures ? "    Experimental features" : "")
                + (ConfigurationHelper.EnableDebugMode ? "    Debug mode" : "");
            // This Add must come after the text box. Docking is laid out from the last added
            // control back to the first, so the label takes the top strip before the Fill box
            // claims the rest. Swapping the two Add calls lets the box cover the label.
            Controls.Add(statusLabel);
        }
    }
}
