/*
 * Builds the ELM declaration dialog and connects it to one DBclass, which carries the run's state
 * between the dialog and the ELM classes. The constructor loads the tenant tables, creates the
 * declaration, administration and transmitter objects and hands the administration tab to
 * Verwalten. Erstellen copies year, month and branch flags into DB before SalaryDeclaration builds
 * the grid rows. The save, send and PDF buttons then act on the request left in DB._SalaryRequest
 * or DB._ContractRequest. After saving or sending, VW.init refreshes the administration list.
 */
namespace WinLohnBrowser
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using Brirelio.Elm.Transmitter;
    using WinLohnBrowser.brimeto;
    using WinLohnBrowser.brimeto.json.DataContracts;

    /// <summary>
    /// Main ELM dialog: the tab "Erstellen" builds the salary declaration of a year for the
    /// branches checked, one grid row per person with its messages; the tab "Verwalten" hosts the
    /// administration of the sent requests.
    /// </summary>
    public class ELMFilter : System.Windows.Forms.Form
    {
        /// <summary>
        /// Same order as DBclass.m_Kantone. GetKantonCheckedBox returns the checked names in list
        /// order, each followed by ";": checking ZH and BE gives "ZH;BE;", and nothing checked
        /// gives "".
        /// </summary>
        private static readonly string[] Kantone = { "ZH", "BE", "LU", "UR", "SZ", "OW", "NW", "GL", "ZG", "FR", "SO", "BS", "BL",
                                                     "SH", "AR", "AI", "SG", "GR", "AG", "TG", "TI", "VD", "VS", "NE", "GE", "JU" };

        public System.Windows.Forms.DataGridView dataGridView_Erstellen;
        public System.Windows.Forms.ProgressBar progressBar1;
        public System.Windows.Forms.Button button_Stop;
        public System.Windows.Forms.TextBox textBox_Infos;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage_Erstellen;
        private System.Windows.Forms.TabPage tabPage_Verwalten;
        private System.Windows.Forms.NumericUpDown numericUpDown_Jahr;
        private System.Windows.Forms.NumericUpDown numericUpDown_Monat;
        private System.Windows.Forms.CheckBox checkBox_AHV;
        private System.Windows.Forms.CheckBox checkBox_AHV_EMA;
        private System.Windows.Forms.CheckBox checkBox_UVG;
        private System.Windows.Forms.CheckBox checkBox_UVGZ;
        private System.Windows.Forms.CheckBox checkBox_KTG;
        private System.Windows.Forms.CheckBox checkBox_FAK;
        private System.Windows.Forms.CheckBox checkBox_BVG;
        private System.Windows.Forms.CheckBox checkBox_BVG_EMA;
        private System.Windows.Forms.CheckBox checkBox_Tax;
        private System.Windows.Forms.CheckBox checkBox_Statistik;
        private System.Windows.Forms.CheckBox checkBox_QST;
        private System.Windows.Forms.CheckBox checkBox_Vorabgleich;
        private System.Windows.Forms.CheckBox checkBox_TestCase;
        private System.Windows.Forms.CheckedListBox checkedListBox_Kanton;
        private System.Windows.Forms.ComboBox comboBox_BvgVertragNr;
        private System.Windows.Forms.TextBox textBox_Bezeichnung;
        private System.Windows.Forms.TextBox textBox_Note;
        private System.Windows.Forms.TextBox textBox_MonitoringID;
        private System.Windows.Forms.TextBox textBox_Operand;
        private System.Windows.Forms.Button button_Erstellen;
        private System.Windows.Forms.Button button_Zertifikate;
        private System.Windows.Forms.Label label_Fehler;
        private System.Windows.Forms.CheckBox checkBox_Online;
        private System.Windows.Forms.CheckBox checkBox_TestServer;

        /// <summary>
        /// " pnr," list of the persons to declare; "" declares everybody.
        /// </summary>
        public string ActivPNR = "";

        /// <summary>
        /// Created once in the constructor and shared with the ELM objects. DB.DLG points back to
        /// this form, so DB holds the run and this dialog only reads and writes it.
        /// </summary>
        private DBclass DB = null;
        private Verwalten VW = null;
        private bool m_IntervalPause = false;

        public ELMFilter()
        {
            // Must run first, because the ErrorEvent handler writes to textBox_Infos and the later
            // steps fill the combo box and tab that are created here.
            InitializeComponent();

            DB = new DBclass();
            // Subscribed before Init, so a data file that cannot be opened during loading is
            // reported in the info box instead of being lost.
            DB.ErrorEvent += delegate(ErrorEventArgs e) { textBox_Infos.AppendText(e.Message + Environment.NewLine); };
            DB.Init();
            DB.DLG = this;
            DB.SD = new SalaryDeclaration();
            DB.Admin = new ELM_Administration();
            DB.Transm = new ELM_Transmitter();
            // Transm gets DB and the dialog before SetTransmitterFromDialog writes its online and
            // test-server flags.
            DB.Transm.Init(DB, this);
            SetTransmitterFromDialog();

            // Only contracts whose versicherung is 2 are offered. The first one is preselected;
            // with none, GetComboBox_BvgVertragNrText returns an empty text.
            foreach (DataRow dr in DB.frm_Vl2vr2.m_dt.Select("versicherung = 2"))
                comboBox_BvgVertragNr.Items.Add(dr["police"].ToString());
            if (comboBox_BvgVertragNr.Items.Count > 0) comboBox_BvgVertragNr.SelectedIndex = 0;

            // The administration screen moves its controls onto the tab; at the screen's own size,
            // so that their anchors keep the places of its layout.
            VW = new Verwalten();
            tabPage_Verwalten.Size = VW.Size;
            // Sizing the tab before load keeps the anchored controls at the offsets they had on
            // Verwalten; VW.init then fills its list from DB.
            VW.load(tabPage_Verwalten.Controls, DB);
            VW.init();
        }

        public string GetKantonCheckedBox()
        {
            string kantone = "";
            foreach (object item in checkedListBox_Kanton.CheckedItems)
                kantone += item.ToString() + ";";
            return kantone;
        }

        public string GetMonitoringID()
        {
            return textBox_MonitoringID.Text;
        }

        public bool GetIsTestCase()
        {
            return checkBox_TestCase.Checked;
        }

        public string GetTextBoxBezeichnung()
        {
            return textBox_Bezeichnung.Text;
        }

        public string GetTextBoxNoteOfActuelTab()
        {
            return textBox_Note.Text;
        }

        public string GetComboBox_BvgVertragNrText()
        {
            return comboBox_BvgVertragNr.Text;
        }

        /// <summary>
        /// Shows the state of the newest grid row (row 0) from its severity in column 1 and the
        /// number of errors so far. The row is a clone of the one before it and shares its style,
        /// so it gets a style of its own and every state sets its colour.
        /// </summary>
        public void UpdateGrid(int ChkError)
        {
            if (dataGridView_Erstellen.Rows.Count > 0)
            {
                DataGridViewRow row = dataGridView_Erstellen.Rows[0];
                // Without a copied style, changing BackColor would also recolour the row that this
                // one was cloned from.
                row.DefaultCellStyle = new DataGridViewCellStyle(row.DefaultCellStyle);
                int sev = 0;
                // An empty or non-numeric severity parses as 0, which is Severity.ok. "2" maps to
                // error, shown as "Fehler" on pink. The OK case resets the colour to Color.Empty,
                // so a cloned red or yellow row does not keep its colour.
                int.TryParse(Convert.ToString(row.Cells[1].Value), out sev);
                switch ((DBclass.Severity)sev)
                {
                    case DBclass.Severity.error:
                        row.Cells[0].Value = "Fehler";
                        row.DefaultCellStyle.BackColor = Color.LightPink;
                        break;
                    case DBclass.Severity.warning:
                        row.Cells[0].Value = "Warnung";
                        row.DefaultCellStyle.BackColor = Color.LightYellow;
                        break;
                    default:
                        row.Cells[0].Value = "OK";
                        row.DefaultCellStyle.BackColor = Color.Empty;
                        break;
                }
            }
            label_Fehler.Text = "Fehler: " + ChkError;
        }

        /// <summary>
        /// Pauses the refresh of the screen while a transfer runs.
        /// </summary>
        public void SetIntervalPause(bool pause)
        {
            m_IntervalPause = pause;
        }

        /// <summary>
        /// Builds the replacement declaration of an accepted request with the branch flags that
        /// ELM_Administration set in DB. AppYear 2 takes the tax-at-source year and month from DB.
        /// </summary>
        public void DoErsatzMeldung(FilesInfos Info, int AppYear, bool DatenVorabgleich)
        {
            // The up/down fields reject values outside their range (year 2000..2100, month 1..12),
            // and setting one throws. A stored month of 0 therefore becomes 1, and m_ActualJear
            // must lie in the year range. For any other AppYear the year and month already in the
            // dialog are used, and SetRunFromDialog writes them back into DB.
            if (AppYear == 2)
            {
                numericUpDown_Jahr.Value = DB.m_ActualJear;
                numericUpDown_Monat.Value = Math.Max(1, DB.m_ActualMonth);
            }
            checkBox_Vorabgleich.Checked = DatenVorabgleich;
            tabControl1.SelectedTab = tabPage_Erstellen;
            // false keeps the flags and the replacement ID that ELM_Administration set and copies
            // them onto the checkboxes, so the dialog shows what is being declared.
            SetRunFromDialog(false);
            DB.SD.DoBrirelio_Ersatzmeldung(DB, this, DatenVorabgleich);
            ShowResult();
        }

        /// <summary>
        /// Takes year and month into DB, and the branch flags unless they were set by a
        /// replacement declaration.
        /// </summary>
        private void SetRunFromDialog(bool flags)
        {
            DB.m_ActualJear = (int)numericUpDown_Jahr.Value;
            DB.m_ActualMonth = (int)numericUpDown_Monat.Value;
            // For year 2024 this gives 1 Jan 2024 to 31 Dec 2024. The BVG valid-as-of date is the
            // start of the year.
            DB.m_vonDatum = new DateTime(DB.m_ActualJear, 1, 1);
            DB.m_bisDatum = new DateTime(DB.m_ActualJear, 12, 31);
            DB.m_BvgGeneralValidAsOf = DB.m_vonDatum;
            // Cleared so that a Stop pressed in an earlier run does not cancel this one.
            DB.m_DoStop = false;
            if (flags)
            {
                // A run started from the dialog is an ordinary declaration. Clearing the ID drops
                // a replacement reference left from DoErsatzMeldung, and ShowResult then omits the
                // "Ersatz für" part.
                DB.m_ErsatzmeldungID = "";
                DB.m_DoAHV = checkBox_AHV.Checked;
                DB.m_DoAHV_EMA = checkBox_AHV_EMA.Checked;
                DB.m_DoUVG = checkBox_UVG.Checked;
                DB.m_DoUVGZ = checkBox_UVGZ.Checked;
                DB.m_DoKTG = checkBox_KTG.Checked;
                DB.m_DoFAK = checkBox_FAK.Checked;
                DB.m_DoBVG = checkBox_BVG.Checked;
                DB.m_DoBVG_EMA = checkBox_BVG_EMA.Checked;
                DB.m_DoTax = checkBox_Tax.Checked;
                DB.m_DoStatistik = checkBox_Statistik.Checked;
                DB.m_DoQST = checkBox_QST.Checked;
            }
            else
            {
                checkBox_AHV.Checked = DB.m_DoAHV;
                checkBox_AHV_EMA.Checked = DB.m_DoAHV_EMA;
                checkBox_UVG.Checked = DB.m_DoUVG;
                checkBox_UVGZ.Checked = DB.m_DoUVGZ;
                checkBox_KTG.Checked = DB.m_DoKTG;
                checkBox_FAK.Checked = DB.m_DoFAK;
                checkBox_BVG.Checked = DB.m_DoBVG;
                checkBox_BVG_EMA.Checked = DB.m_DoBVG_EMA;
                checkBox_Tax.Checked = DB.m_DoTax;
                checkBox_Statistik.Checked = DB.m_DoStatistik;
                checkBox_QST.Checked = DB.m_DoQST;
            }
        }

        private void ShowResult()
        {
            // A run stopped with 12 persons, 1 error and 3 warnings reads "Abgebrochen. Personen:
            // 12, Fehler: 1, Warnungen: 3".
            textBox_Infos.Text = (DB.m_DoStop ? "Abgebrochen. " : "") + "Personen: " + dataGridView_Erstellen.Rows.Count
                + ", Fehler: " + DB.SD.m_ChkError + ", Warnungen: " + DB.SD.m_ChkWarning
                + (string.IsNullOrEmpty(DB.m_ErsatzmeldungID) ? "" : ", Ersatz für " + DB.m_ErsatzmeldungID);
        }

        private void button_Erstellen_Click(object sender, EventArgs e)
        {
            SetRunFromDialog(true);
            // Only the warning counter is reset here before the run.
            DB.SD.m_ChkWarning = 0;
            DB.SD.DoBrirelio(DB, this, checkBox_Vorabgleich.Checked);
            ShowResult();
        }

        private void button_Stop_Click(object sender, EventArgs e)
        {
            // This only sets the flag that the declaration run reads; whether the run stops
            // depends on that loop checking it.
            DB.m_DoStop = true;
        }

        /// <summary>
        /// Saves the declaration (or the contract pre-check) as XML in the Request folder, where
        /// the administration screen lists it for sending.
        /// </summary>
        private void button_Speichern_Click(object sender, EventArgs e)
        {
            // Even the contract pre-check needs a built salary request, because of this guard.
            if (DB._SalaryRequest == null) return;
            DB.Transm.SetRequesResponseFileName("");
            // The contract pre-check is saved only when a contract request exists and Vorabgleich
            // is checked. Otherwise the salary request is saved, even if Vorabgleich is checked.
            if (DB._ContractRequest != null && checkBox_Vorabgleich.Checked)
                DB.Transm.SaveSynchronizeContract(DB.Transm.GetRequestFileName(), DB._ContractRequest);
            else
                DB.Transm.SaveSalaryDeclaration(DB.Transm.GetRequestFileName(), DB._SalaryRequest);
            textBox_Infos.Text = "Gespeichert: " + DB.Transm.GetRequestFileName();
            VW.init();
        }

        /// <summary>
        /// Sends the declaration (or the contract pre-check), online or offline as checked.
        /// </summary>
        private void button_Senden_Click(object sender, EventArgs e)
        {
            if (DB._SalaryRequest == null) return;
            DB.Transm.SetRequesResponseFileName("");
            if (DB._ContractRequest != null && checkBox_Vorabgleich.Checked)
            {
                // A null response leaves the info box unchanged. VW.init runs either way so that
                // the administration list shows the new files.
                SynchronizeContractResponse Response = DB.Transm.UCase7_VorabgleichStammdatenSenden(DB._ContractRequest, null);
                if (Response != null) textBox_Infos.Text = "JobKey: " + Response.JobKey;
            }
            else
            {
                DeclareSalaryResponse Response = DB.Transm.UCase1_LohnmeldungSenden(DB._SalaryRequest, null);
                if (Response != null) textBox_Infos.Text = "JobKey: " + Response.JobKey;
            }
            VW.init();
        }

        private void button_Pdf_Click(object sender, EventArgs e)
        {
            if (DB._SalaryRequest == null) return;
            DB.Transm.SetRequesResponseFileName("");
            DB.Transm.LohnmeldungMakePdf(DB._SalaryRequest);
        }

        private void button_Ping_Click(object sender, EventArgs e)
        {
            DB.Transm.SetRequesResponseFileName("");
            DB.Transm.TestDatenübertragung(true);
        }

        private void button_Interop_Click(object sender, EventArgs e)
        {
            // The typed text goes to Transm as given, with the default "10.50" set in
            // InitializeComponent.
            DB.Transm.UserInputSecondOperand = textBox_Operand.Text;
            DB.Transm.SetRequesResponseFileName("");
            DB.Transm.TestInteroperabilitaet();
        }

        private void button_ZertTest_Click(object sender, EventArgs e)
        {
            textBox_Infos.Text = "Zertifikate installiert: " + (DB.Transm.TestIsCertificatesInstalled() ? "ja" : "nein");
        }

        private void button_ClientCert_Click(object sender, EventArgs e)
        {
            DB.Transm.ChooseClientCertificate(true);
        }

        private void button_ServiceCert_Click(object sender, EventArgs e)
        {
            DB.Transm.ChooseServiceCertificate(true);
        }

        private void checkBox_Transmitter_CheckedChanged(object sender, EventArgs e)
        {
            // The handler is wired in InitializeComponent, before DB is created. The null check
            // keeps an early change from reaching DB.
            if (DB != null) SetTransmitterFromDialog();
        }

        /// <summary>
        /// Online or offline operation, and the test or production environment with its URL and
        /// certificates.
        /// </summary>
        private void SetTransmitterFromDialog()
        {
            DB.Transm._IsOnlineBetrieb = checkBox_Online.Checked;
            // The URL and certificates are reset only when the test-server choice actually
            // changes. Toggling Online alone keeps them.
            if (DB.Transm._IsTestServerURL != checkBox_TestServer.Checked)
            {
                DB.Transm._IsTestServerURL = checkBox_TestServer.Checked;
                DB.Transm.SetBrirelioURL();
                DB.Transm.ReSetCertificates();
            }
        }

        /// <summary>
        /// Exports the employees as JSON into a file chosen; the log of a failed export goes to the
        /// tenant folder.
        /// </summary>
        private void button_JsonExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "JSON (*.json)|*.json";
            dlg.InitialDirectory = Program.m_MandantDir;
            dlg.FileName = "Mitarbeiter.json";
            if (dlg.ShowDialog(this) != DialogResult.OK) return;
            // The chosen file gets the JSON. The tenant folder is passed as the log directory.
            bool ok = new ImportExportJsonData().ExportPersonen(new FileInfo(dlg.FileName), new DirectoryInfo(Program.m_MandantDir));
            textBox_Infos.Text = (ok ? "Exportiert: " : "Export fehlgeschlagen: ") + dlg.FileName;
        }

        private void button_JsonImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "JSON (*.json)|*.json";
            dlg.InitialDirectory = Program.m_MandantDir;
            if (dlg.ShowDialog(this) != DialogResult.OK) return;
            ServiceBus serviceBus;
            // serviceBus is read only on success, where ImportPersonen has filled it. The info box
            // lists one line per employee: id, last name and first name.
            if (new ImportExportJsonData().ImportPersonen(new FileInfo(dlg.FileName), new DirectoryInfo(Program.m_MandantDir), out serviceBus))
            {
                textBox_Infos.Text = "Gelesen: " + serviceBus.Employees.Count + " Mitarbeiter";
                foreach (Employee employee in serviceBus.Employees)
                    textBox_Infos.AppendText(Environment.NewLine + employee.Id + " " + employee.RealPerson.LastName + " " + employee.RealPerson.Firstname);
            }
            else
                textBox_Infos.Text = "Import fehlgeschlagen: " + dlg.FileName;
        }

        private void button_Zertifikate_Click(object sender, EventArgs e)
        {
            using (InstallCertificates dlg = new InstallCertificates())
                dlg.ShowDialog(this);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Releases the file handles that DB.Init opened in the constructor.
            DB.Clean();
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Places a 110 px checkbox on the Erstellen tab. The grid of branch boxes uses x steps of
        /// 110 and rows 24 px apart.
        /// </summary>
        private CheckBox NewCheckBox(string text, int x, int y, bool check)
        {
            CheckBox box = new CheckBox();
            box.Text = text;
            box.Location = new Point(x, y);
            box.Size = new Size(110, 22);
            box.Checked = check;
            tabPage_Erstellen.Controls.Add(box);
            return box;
        }

        private Button NewButton(string text, int x, EventHandler click)
        {
            Button button = new Button();
            button.Text = text;
            // All action buttons share one row at y 138. They start at x 228, after the Online and
            // Testserver boxes at 8 and 118, and sit 90 px apart with a width of 86, leaving a 4
            // px gap.
            button.Location = new Point(x, 138);
            button.Size = new Size(86, 24);
            button.Click += click;
            tabPage_Erstellen.Controls.Add(button);
            return button;
        }

        /// <summary>
        /// The label takes the first 100 px and is lowered 3 px to line up with the text, so the
        /// box starts at x + 100.
        /// </summary>
        private TextBox NewTextBox(string label, int x, int y, int width)
        {
            Label lbl = new Label();
            lbl.Text = label;
            lbl.Location = new Point(x, y + 3);
            lbl.Size = new Size(100, 20);
            TextBox box = new TextBox();
            box.Location = new Point(x + 100, y);
            box.Size = new Size(width, 22);
            tabPage_Erstellen.Controls.Add(lbl);
            tabPage_Erstellen.Controls.Add(box);
            return box;
        }

        /// <summary>
        /// Builds both tabs and the info box below them in code. The severity column (1) is hidden
        /// but holds the number that DoMessage raises and UpdateGrid reads. The Online and
        /// Testserver handlers are attached after their initial Checked is set, so building the
        /// form does not trigger them.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage_Erstellen = new System.Windows.Forms.TabPage();
            this.tabPage_Verwalten = new System.Windows.Forms.TabPage();
            this.textBox_Infos = new System.Windows.Forms.TextBox();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();

            this.tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabControl1.Location = new Point(5, 5);
            this.tabControl1.Size = new Size(1170, 640);
            this.tabControl1.Controls.Add(this.tabPage_Erstellen);
            this.tabControl1.Controls.Add(this.tabPage_Verwalten);
            this.tabPage_Erstellen.Text = "Erstellen";
            this.tabPage_Verwalten.Text = "Verwalten";

            // Year, month and the branches
            Label lblJahr = new Label();
            lblJahr.Text = "Jahr / Monat";
            lblJahr.Location = new Point(8, 11);
            lblJahr.Size = new Size(100, 20);
            this.numericUpDown_Jahr = new NumericUpDown();
            this.numericUpDown_Jahr.Location = new Point(108, 8);
            this.numericUpDown_Jahr.Size = new Size(70, 22);
            this.numericUpDown_Jahr.Minimum = 2000;
            this.numericUpDown_Jahr.Maximum = 2100;
            this.numericUpDown_Jahr.Value = DateTime.Now.Year - 1;
            this.numericUpDown_Monat = new NumericUpDown();
            this.numericUpDown_Monat.Location = new Point(184, 8);
            this.numericUpDown_Monat.Size = new Size(50, 22);
            this.numericUpDown_Monat.Minimum = 1;
            this.numericUpDown_Monat.Maximum = 12;
            this.numericUpDown_Monat.Value = 12;
            this.tabPage_Erstellen.Controls.Add(lblJahr);
            this.tabPage_Erstellen.Controls.Add(this.numericUpDown_Jahr);
            this.tabPage_Erstellen.Controls.Add(this.numericUpDown_Monat);

            this.checkBox_AHV = NewCheckBox("AHV", 8, 36, true);
            this.checkBox_AHV_EMA = NewCheckBox("AHV Ein/Austr.", 118, 36, false);
            this.checkBox_UVG = NewCheckBox("UVG", 228, 36, true);
            this.checkBox_UVGZ = NewCheckBox("UVGZ", 338, 36, true);
            this.checkBox_KTG = NewCheckBox("KTG", 448, 36, true);
            this.checkBox_FAK = NewCheckBox("FAK", 558, 36, true);
            this.checkBox_BVG = NewCheckBox("BVG", 8, 60, true);
            this.checkBox_BVG_EMA = NewCheckBox("BVG Ein/Austr.", 118, 60, false);
            this.checkBox_Tax = NewCheckBox("Lohnausweis", 228, 60, true);
            this.checkBox_Statistik = NewCheckBox("Statistik", 338, 60, true);
            this.checkBox_QST = NewCheckBox("Quellensteuer", 448, 60, false);
            this.checkBox_Vorabgleich = NewCheckBox("Vorabgleich", 558, 60, false);
            this.checkBox_TestCase = NewCheckBox("Testfall", 668, 60, true);

            this.checkedListBox_Kanton = new CheckedListBox();
            this.checkedListBox_Kanton.Location = new Point(780, 8);
            this.checkedListBox_Kanton.Size = new Size(70, 120);
            this.checkedListBox_Kanton.CheckOnClick = true;
            this.checkedListBox_Kanton.Items.AddRange(Kantone);
            this.tabPage_Erstellen.Controls.Add(this.checkedListBox_Kanton);

            Label lblBvg = new Label();
            lblBvg.Text = "BVG-Vertrag";
            lblBvg.Location = new Point(860, 11);
            lblBvg.Size = new Size(90, 20);
            this.comboBox_BvgVertragNr = new ComboBox();
            this.comboBox_BvgVertragNr.Location = new Point(950, 8);
            this.comboBox_BvgVertragNr.Size = new Size(150, 22);
            this.tabPage_Erstellen.Controls.Add(lblBvg);
            this.tabPage_Erstellen.Controls.Add(this.comboBox_BvgVertragNr);

            this.textBox_Bezeichnung = NewTextBox("Bezeichnung", 8, 86, 250);
            this.textBox_Note = NewTextBox("Bemerkung", 368, 86, 300);
            this.textBox_MonitoringID = NewTextBox("Monitoring-ID", 8, 112, 250);
            this.textBox_Operand = NewTextBox("Interop.-Zahl", 860, 36, 80);
            this.textBox_Operand.Text = "10.50";

            this.button_Erstellen = new Button();
            this.button_Erstellen.Text = "Erstellen";
            this.button_Erstellen.Location = new Point(368, 110);
            this.button_Erstellen.Size = new Size(90, 24);
            this.button_Erstellen.Click += new EventHandler(this.button_Erstellen_Click);
            this.button_Stop = new Button();
            this.button_Stop.Text = "Stop";
            this.button_Stop.Location = new Point(464, 110);
            this.button_Stop.Size = new Size(90, 24);
            this.button_Stop.Click += new EventHandler(this.button_Stop_Click);
            this.button_Zertifikate = new Button();
            this.button_Zertifikate.Text = "Zertifikate...";
            this.button_Zertifikate.Location = new Point(560, 110);
            this.button_Zertifikate.Size = new Size(108, 24);
            this.button_Zertifikate.Click += new EventHandler(this.button_Zertifikate_Click);
            this.tabPage_Erstellen.Controls.Add(this.button_Erstellen);
            this.tabPage_Erstellen.Controls.Add(this.button_Stop);
            this.tabPage_Erstellen.Controls.Add(this.button_Zertifikate);

            this.progressBar1 = new ProgressBar();
            this.checkBox_Online = NewCheckBox("Online", 8, 140, true);
            this.checkBox_TestServer = NewCheckBox("Testserver", 118, 140, true);
            this.checkBox_Online.CheckedChanged += new EventHandler(this.checkBox_Transmitter_CheckedChanged);
            this.checkBox_TestServer.CheckedChanged += new EventHandler(this.checkBox_Transmitter_CheckedChanged);
            NewButton("Speichern", 228, this.button_Speichern_Click);
            NewButton("Senden", 318, this.button_Senden_Click);
            NewButton("PDF", 408, this.button_Pdf_Click);
            NewButton("Ping", 498, this.button_Ping_Click);
            NewButton("Interop.", 588, this.button_Interop_Click);
            NewButton("Zert.-Test", 678, this.button_ZertTest_Click);
            NewButton("Client-Zert.", 768, this.button_ClientCert_Click);
            NewButton("Service-Zert.", 858, this.button_ServiceCert_Click);
            NewButton("JSON-Export", 948, this.button_JsonExport_Click);
            NewButton("JSON-Import", 1038, this.button_JsonImport_Click);

            this.progressBar1.Location = new Point(8, 168);
            this.progressBar1.Size = new Size(660, 16);
            this.label_Fehler = new Label();
            this.label_Fehler.Location = new Point(680, 168);
            this.label_Fehler.Size = new Size(90, 18);
            this.label_Fehler.Text = "Fehler: 0";
            this.tabPage_Erstellen.Controls.Add(this.progressBar1);
            this.tabPage_Erstellen.Controls.Add(this.label_Fehler);

            // One row per person: [0] state, [1] severity, [2] messages count, [3] PersNr,
            // [4] selected, [5] name, [6] entry, [7] withdrawal, [8] messages
            this.dataGridView_Erstellen = new DataGridView();
            this.dataGridView_Erstellen.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView_Erstellen.Location = new Point(8, 190);
            this.dataGridView_Erstellen.Size = new Size(1145, 414);
            this.dataGridView_Erstellen.AllowUserToAddRows = false;
            this.dataGridView_Erstellen.RowHeadersVisible = false;
            this.dataGridView_Erstellen.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView_Erstellen.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridView_Erstellen.Columns.Add("Status", "Status");
            this.dataGridView_Erstellen.Columns.Add("Severity", "Severity");
            this.dataGridView_Erstellen.Columns.Add("Anzahl", "Meldungen");
            this.dataGridView_Erstellen.Columns.Add("PersNr", "PersNr");
            this.dataGridView_Erstellen.Columns.Add(new DataGridViewCheckBoxColumn() { Name = "Auswahl", HeaderText = "Auswahl" });
            this.dataGridView_Erstellen.Columns.Add("Name", "Name");
            this.dataGridView_Erstellen.Columns.Add("Eintritt", "Eintritt");
            this.dataGridView_Erstellen.Columns.Add("Austritt", "Austritt");
            this.dataGridView_Erstellen.Columns.Add("Meldung", "Meldung");
            this.dataGridView_Erstellen.Columns[1].Visible = false;
            this.dataGridView_Erstellen.Columns[5].Width = 200;
            this.dataGridView_Erstellen.Columns[8].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.tabPage_Erstellen.Controls.Add(this.dataGridView_Erstellen);

            this.textBox_Infos.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.textBox_Infos.Location = new Point(5, 650);
            this.textBox_Infos.Size = new Size(1170, 60);
            this.textBox_Infos.Multiline = true;
            this.textBox_Infos.ReadOnly = true;
            this.textBox_Infos.ScrollBars = ScrollBars.Vertical;

            this.ClientSize = new Size(1180, 715);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.textBox_Infos);
            this.Text = "ELM Lohnmeldung";
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
