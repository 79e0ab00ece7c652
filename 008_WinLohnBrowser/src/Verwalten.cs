/*
 * A WinForms user control that lists salary declarations as a tree on the left and a detail grid
 * on the right, and passes each send, receipt, release, result, replacement and PDF action to
 * DB.Admin. The constructor builds the widgets. load must run next: it stores the shared DB
 * object, registers the control on DB as VW, moves the widgets into the caller's control
 * collection and sets their captions. init then fills the tree from the request and response XML
 * paths and selects the first node, and each selection refills the grid. The public
 * Set...FuncEnabled methods switch each button together with its matching context-menu item.
 */
namespace WinLohnBrowser
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data.OleDb;
    using System.Drawing;
    using System.Windows.Forms;

    using Brirelio.Elm.Transmitter;


    /// <summary>
    /// Owns no declaration data itself; the tree and grid are filled by DB.Admin, and each action
    /// handler forwards to it.
    /// </summary>
    public class Verwalten : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.DataGridView dataGridView_Verwalten;
        private System.Windows.Forms.Button button_Freigeben;
        private System.Windows.Forms.Button button_Abrufen;
        private System.Windows.Forms.Button button_Quittung;
        private System.Windows.Forms.Button button_Ersatzmeldung;
        private System.Windows.Forms.Button button_DateiSenden;
        private System.Windows.Forms.TreeView treeView_Verwalten;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Senden;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Quitttung;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Freigeben;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Resultat;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Ersatzmeldung;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_PdfErstellen;
        private System.Windows.Forms.Button button_PdfDateiErstellen;
        private System.Windows.Forms.DataGridViewImageColumn Status;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pdf;
        private System.Windows.Forms.DataGridViewTextBoxColumn PersNr;
        private System.Windows.Forms.DataGridViewTextBoxColumn NachName;
        private System.Windows.Forms.DataGridViewTextBoxColumn VorName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Eintritt;
        private System.Windows.Forms.DataGridViewTextBoxColumn InstitutionIDRef;
        private System.Windows.Forms.DataGridViewTextBoxColumn Meldung;
        private System.Windows.Forms.DataGridViewTextBoxColumn Quittung;
        private System.Windows.Forms.DataGridViewTextBoxColumn Freigeben;
        private System.Windows.Forms.DataGridViewTextBoxColumn Resultat;
        private System.Windows.Forms.DataGridViewTextBoxColumn RequestID;
        private System.Windows.Forms.DataGridViewTextBoxColumn JobKey;
        private System.Windows.Forms.DataGridViewTextBoxColumn DeclarationID;
        /// <summary>
        /// Null until load assigns it. init and the action and selection handlers dereference it,
        /// so load has to run before any of them.
        /// </summary>
        private DBclass DB = null;
        private SalaryDeclaration SalDec = null;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Create the control
        /// </summary>
        public Verwalten()
        {
            InitializeComponent();
        }
        /// <summary>
        /// load the control
        /// </summary>
        /// <param name="c">formular controls</param>
        /// <param name="DBin">Database</param>
        public void load(System.Windows.Forms.Control.ControlCollection c, DBclass DBin)
        {
            // Keep this first, because every later step in load and LoadText reads DB.
            DB = DBin;
            SalDec = DB.SD;
            // Stores this control on the shared DB object as VW, so code that holds DB can reach
            // this control and its Set...FuncEnabled methods.
            DB.VW = this;
            // Adding a control to another collection removes it from its current parent, so these
            // widgets move out of this UserControl onto the caller's surface. imageList1 and
            // contextMenuStrip1 are components, not controls, and stay here.
            c.Add(treeView_Verwalten);
            c.Add(dataGridView_Verwalten);
            c.Add(this.button_DateiSenden);
            c.Add(this.button_Quittung);
            c.Add(this.button_Freigeben);
            c.Add(this.button_Abrufen);
            c.Add(this.button_Ersatzmeldung);
            c.Add(this.button_PdfDateiErstellen);
            DB.Admin.SetImageList(this.imageList1);
            // DB.Admin receives the tree and grid it will fill later. The image list is handed
            // over just before this, so the tree icons can use its keyed images.
            DB.Admin.InitDB(DBin, treeView_Verwalten, dataGridView_Verwalten);
            LoadText();
        }
        /// <summary>
        /// Each caption is looked up by a numeric text id, with the current designer text passed as
        /// the second argument. A button and its menu item share an id, for example 22004 for both
        /// button_Abrufen and toolStripMenuItem_Resultat, so both show the same caption.
        /// </summary>
        public void LoadText()
        {
            // Buttons
            button_DateiSenden.Text = DB.GetTextMsg(22001, button_DateiSenden.Text);
            button_Quittung.Text = DB.GetTextMsg(22002, button_Quittung.Text);
            button_Freigeben.Text = DB.GetTextMsg(22003, button_Freigeben.Text);
            button_Abrufen.Text = DB.GetTextMsg(22004, button_Abrufen.Text);
            button_Ersatzmeldung.Text = DB.GetTextMsg(22005, button_Ersatzmeldung.Text);
            button_PdfDateiErstellen.Text = DB.GetTextMsg(22006, button_PdfDateiErstellen.Text);

            // ContextMenuStrib
            toolStripMenuItem_Senden.Text = DB.GetTextMsg(22001, toolStripMenuItem_Senden.Text);
            toolStripMenuItem_Quitttung.Text = DB.GetTextMsg(22002, toolStripMenuItem_Quitttung.Text);
            toolStripMenuItem_Freigeben.Text = DB.GetTextMsg(22003, toolStripMenuItem_Freigeben.Text);
            toolStripMenuItem_Resultat.Text = DB.GetTextMsg(22004, toolStripMenuItem_Resultat.Text);
            toolStripMenuItem_Ersatzmeldung.Text = DB.GetTextMsg(22005, toolStripMenuItem_Ersatzmeldung.Text);
            toolStripMenuItem_PdfErstellen.Text = DB.GetTextMsg(22006, toolStripMenuItem_PdfErstellen.Text);

            // DBGrid HeaderTex
            this.Status.HeaderText = DB.GetTextMsg(22010, this.Status.HeaderText);
            this.Pdf.HeaderText = DB.GetTextMsg(22011, this.Pdf.HeaderText);
            this.PersNr.HeaderText = DB.GetTextMsg(22012, this.PersNr.HeaderText);
            this.NachName.HeaderText = DB.GetTextMsg(22013, this.NachName.HeaderText);
            this.VorName.HeaderText = DB.GetTextMsg(22014, this.VorName.HeaderText);
            this.Eintritt.HeaderText = DB.GetTextMsg(22015, this.Eintritt.HeaderText);
            this.InstitutionIDRef.HeaderText = DB.GetTextMsg(22016, this.InstitutionIDRef.HeaderText);
            this.Meldung.HeaderText = DB.GetTextMsg(22017, this.Meldung.HeaderText);
            this.Quittung.HeaderText = DB.GetTextMsg(22018, this.Quittung.HeaderText);
            this.Freigeben.HeaderText = DB.GetTextMsg(22019, this.Freigeben.HeaderText);
            this.Resultat.HeaderText = DB.GetTextMsg(22020, this.Resultat.HeaderText);
            this.RequestID.HeaderText = DB.GetTextMsg(22021, this.RequestID.HeaderText);
            this.JobKey.HeaderText = DB.GetTextMsg(22022, this.JobKey.HeaderText);
            this.DeclarationID.HeaderText = DB.GetTextMsg(22023, this.DeclarationID.HeaderText);
        }
        /// <summary>
        /// initialise the control
        /// </summary>
        public void init()
        {
            // The image list and context menu are attached to the tree here at run time; the
            // designer code does not set them.
            treeView_Verwalten.ImageList = imageList1;
            treeView_Verwalten.ContextMenuStrip = contextMenuStrip1;
            // Rows grow in height to fit text that wraps inside a cell.
            dataGridView_Verwalten.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dataGridView_Verwalten.DefaultCellStyle.WrapMode = DataGridViewTriState.True;

            dataGridView_Verwalten.Visible = true;
            // Removes rows from an earlier load before the tree is rebuilt from the XML files.
            dataGridView_Verwalten.Rows.Clear();
            // Reads the request and response XML paths from DB.Transm.
            DB.Admin.InitRequestXmlToList(DB.Transm.RequestXmlPath, DB.Transm.ResponseXmlPath, false);
            if (treeView_Verwalten.Nodes.Count > 0)
            {
                if (treeView_Verwalten.Nodes[0] != null)
                {
                    // Changing SelectedNode raises AfterSelect, which fills the grid for this
                    // node. An empty tree therefore leaves the grid empty.
                    treeView_Verwalten.SelectedNode = treeView_Verwalten.Nodes[0];
                    treeView_Verwalten.SelectedNode.ExpandAll();
                    treeView_Verwalten.Focus();
                }
            }
        }
        private void dataGridView_Verwalten_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }
        private void dataGridView_Verwalten_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
        }
        private void dataGridView_Erstellen_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }
        /// <summary>
        /// Each action handler returns early when the tree has no nodes and otherwise passes the
        /// whole tree to DB.Admin. A button and its context-menu item call the same DB.Admin
        /// method.
        /// </summary>
        private void button_Quittung_Click(object sender, EventArgs e)
        {
            if (treeView_Verwalten.Nodes.Count < 1)
                return;

            DB.Admin.Quittung_Abhollen(treeView_Verwalten);
        }
        private void button_Freigeben_Click(object sender, EventArgs e)
        {
            if (treeView_Verwalten.Nodes.Count < 1)
                return;

            DB.Admin.Freigeben(treeView_Verwalten);
        }
        private void button_Abrufen_Click(object sender, EventArgs e)
        {
            if (treeView_Verwalten.Nodes.Count < 1)
                return;

            DB.Admin.Resultat_Abhollen(treeView_Verwalten);
        }
        private void button_Abgleichen_Click(object sender, EventArgs e)
        {
            if (treeView_Verwalten.Nodes.Count < 1)
                return;

            DB.Admin.Abgleichen(treeView_Verwalten);
        }
        private void button_Ersatzmeldung_Click(object sender, EventArgs e)
        {
            if (treeView_Verwalten.Nodes.Count < 1)
                return;

            DB.Admin.ErsatzMeldung(treeView_Verwalten);
        }

        private void button_PdfDateiErstellen_Click(object sender, EventArgs e)
        {
            if (treeView_Verwalten.Nodes.Count < 1)
                return;

            DB.Admin.PdfDateiErstellen(treeView_Verwalten);
        }
        /// <summary>
        /// Runs before the context menu shows. With no selected node the menu is cancelled and
        /// stays closed; otherwise DB.Admin.InitContextMenuStrip receives the tree and this control
        /// first.
        /// </summary>
        private void toolStripMenuItem_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (treeView_Verwalten.SelectedNode == null)
            {
                e.Cancel = true;
            }
            else
            DB.Admin.InitContextMenuStrip(treeView_Verwalten,  this);
        }
        /// <summary>
        /// Each setter switches a button and its menu item together, so the two ways into one
        /// action never disagree.
        /// </summary>
        public void SetSendenFuncEnabled(bool IsEnabled)
        {
            button_DateiSenden.Enabled = IsEnabled;
            toolStripMenuItem_Senden.Enabled = IsEnabled;
        }
        public void SetQuittungFuncEnabled(bool IsEnabled)
        {
            button_Quittung.Enabled = IsEnabled;
            toolStripMenuItem_Quitttung.Enabled = IsEnabled;
        }
        public void SetCompletionFuncEnabled(bool IsEnabled)
        {
            button_Freigeben.Enabled = IsEnabled;
            toolStripMenuItem_Freigeben.Enabled = IsEnabled;
        }
        public void SetResultatFuncEnabled(bool IsEnabled)
        {
            button_Abrufen.Enabled = IsEnabled;
            toolStripMenuItem_Resultat.Enabled = IsEnabled;
        }
        public void SetErsatzmeldungFuncEnable(bool IsEnabled)
        {
            button_Ersatzmeldung.Enabled = IsEnabled;
            toolStripMenuItem_Ersatzmeldung.Enabled = IsEnabled;
        }
        public void SetPdfDateiErstellenFuncEnabled(bool IsEnabled)
        {
            button_PdfDateiErstellen.Enabled = IsEnabled;
            toolStripMenuItem_PdfErstellen.Enabled = IsEnabled;
        }
        /// <summary>
        /// The designer wires button_DateiSenden.Click to this handler as well, so the Senden
        /// button and menu item both run DateiSendenEIV.
        /// </summary>
        private void toolStripMenuItem_Senden_Click(object sender, EventArgs e)
        {
            if (treeView_Verwalten.Nodes.Count < 1)
                return;

            DB.Admin.DateiSendenEIV(treeView_Verwalten);
        }
        private void toolStripMenuItem_Quitttung_Click(object sender, EventArgs e)
        {
            if (treeView_Verwalten.Nodes.Count < 1)
                return;

            DB.Admin.Quittung_Abhollen(treeView_Verwalten);
        }
        private void toolStripMenuItem_Freigeben_Click(object sender, EventArgs e)
        {
            if (treeView_Verwalten.Nodes.Count < 1)
                return;

            DB.Admin.Freigeben(treeView_Verwalten);
        }
        private void toolStripMenuItem_Resultat_Click(object sender, EventArgs e)
        {
            if (treeView_Verwalten.Nodes.Count < 1)
                return;

            DB.Admin.Resultat_Abhollen(treeView_Verwalten);
        }
        private void toolStripMenuItem_Abgleichen_Click(object sender, EventArgs e)
        {
            if (treeView_Verwalten.Nodes.Count < 1)
                return;

            DB.Admin.Abgleichen(treeView_Verwalten);
        }
        private void toolStripMenuItem_Ersatzmeldung_Click(object sender, EventArgs e)
        {
            if (treeView_Verwalten.Nodes.Count < 1)
                return;

            DB.Admin.ErsatzMeldung(treeView_Verwalten);
        }
        private void toolStripMenuItem_PdfErstellen_Click(object sender, EventArgs e)
        {
            if (treeView_Verwalten.Nodes.Count < 1)
                return;

            DB.Admin.PdfDateiErstellen(treeView_Verwalten);
        }

        /// <summary>
        /// A right click does not select a tree node by itself, so the node under the pointer is
        /// selected here. GetNodeAt returns null over empty space, which clears the selection, and
        /// Opening then cancels the menu.
        /// </summary>
        private void treeView_Verwalten_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                treeView_Verwalten.SelectedNode = treeView_Verwalten.GetNodeAt(e.X, e.Y);
            }
        }

        private void treeView_Verwalten_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {

        }

        /// <summary>
        /// Reloads the grid from the XML files on every selection. The info text box is updated
        /// only when both MainInfo and its FileName are non-null; otherwise it keeps its previous
        /// text.
        /// </summary>
        private void treeView_Verwalten_AfterSelect(object sender, TreeViewEventArgs e)
        {
            DB.Admin.InitResponseXmlToList(DB.Transm.RequestXmlPath, DB.Transm.ResponseXmlPath, dataGridView_Verwalten);

            if(DB.Admin.MainInfo != null && DB.Admin.MainInfo.FileName != null)  DB.DLG.textBox_Infos.Text = DB.Admin.MainInfo.FileName;
            
            // Focus moves to the grid and then back, so the method ends with keyboard focus on the
            // tree.
            dataGridView_Verwalten.Focus();
            treeView_Verwalten.Focus();
        }


        /// <summary>
        /// components holds imageList1 and contextMenuStrip1. The base call disposes the child
        /// controls that are still parented to this control.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null)
                components.Dispose();
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Sets up a read-only grid with single, full-row selection and fourteen columns, Status
        /// through DeclarationID. The image list keys run from 0 to 12, and the six context-menu
        /// items are wired to their click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Verwalten));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView_Verwalten = new System.Windows.Forms.DataGridView();
            this.button_Freigeben = new System.Windows.Forms.Button();
            this.button_Abrufen = new System.Windows.Forms.Button();
            this.button_Quittung = new System.Windows.Forms.Button();
            this.button_Ersatzmeldung = new System.Windows.Forms.Button();
            this.button_DateiSenden = new System.Windows.Forms.Button();
            this.treeView_Verwalten = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_Senden = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Quitttung = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Freigeben = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Resultat = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Ersatzmeldung = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_PdfErstellen = new System.Windows.Forms.ToolStripMenuItem();
            this.button_PdfDateiErstellen = new System.Windows.Forms.Button();
            this.Status = new System.Windows.Forms.DataGridViewImageColumn();
            this.Pdf = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PersNr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NachName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VorName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Eintritt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InstitutionIDRef = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Meldung = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Quittung = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Freigeben = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Resultat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RequestID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JobKey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DeclarationID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Verwalten)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView_Verwalten
            // 
            this.dataGridView_Verwalten.AllowUserToAddRows = false;
            this.dataGridView_Verwalten.AllowUserToDeleteRows = false;
            this.dataGridView_Verwalten.AllowUserToOrderColumns = true;
            this.dataGridView_Verwalten.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView_Verwalten.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Verwalten.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Status,
            this.Pdf,
            this.PersNr,
            this.NachName,
            this.VorName,
            this.Eintritt,
            this.InstitutionIDRef,
            this.Meldung,
            this.Quittung,
            this.Freigeben,
            this.Resultat,
            this.RequestID,
            this.JobKey,
            this.DeclarationID});
            this.dataGridView_Verwalten.Location = new System.Drawing.Point(360, 3);
            this.dataGridView_Verwalten.MultiSelect = false;
            this.dataGridView_Verwalten.Name = "dataGridView_Verwalten";
            this.dataGridView_Verwalten.ReadOnly = true;
            this.dataGridView_Verwalten.RowHeadersVisible = false;
            this.dataGridView_Verwalten.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_Verwalten.Size = new System.Drawing.Size(339, 485);
            this.dataGridView_Verwalten.TabIndex = 11;
            this.dataGridView_Verwalten.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_Verwalten_CellContentClick);
            // 
            // button_Freigeben
            // 
            this.button_Freigeben.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_Freigeben.Location = new System.Drawing.Point(254, 494);
            this.button_Freigeben.Name = "button_Freigeben";
            this.button_Freigeben.Size = new System.Drawing.Size(90, 23);
            this.button_Freigeben.TabIndex = 13;
            this.button_Freigeben.Text = "Freigeben";
            this.button_Freigeben.UseVisualStyleBackColor = true;
            this.button_Freigeben.Click += new System.EventHandler(this.button_Freigeben_Click);
            // 
            // button_Abrufen
            // 
            this.button_Abrufen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_Abrufen.Location = new System.Drawing.Point(358, 494);
            this.button_Abrufen.Name = "button_Abrufen";
            this.button_Abrufen.Size = new System.Drawing.Size(129, 23);
            this.button_Abrufen.TabIndex = 14;
            this.button_Abrufen.Text = "Resultat abrufen";
            this.button_Abrufen.UseVisualStyleBackColor = true;
            this.button_Abrufen.Click += new System.EventHandler(this.button_Abrufen_Click);
            // 
            // button_Quittung
            // 
            this.button_Quittung.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_Quittung.Location = new System.Drawing.Point(109, 494);
            this.button_Quittung.Name = "button_Quittung";
            this.button_Quittung.Size = new System.Drawing.Size(131, 23);
            this.button_Quittung.TabIndex = 12;
            this.button_Quittung.Text = "Quittung abholen";
            this.button_Quittung.UseVisualStyleBackColor = true;
            this.button_Quittung.Click += new System.EventHandler(this.button_Quittung_Click);
            // 
            // button_Ersatzmeldung
            // 
            this.button_Ersatzmeldung.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_Ersatzmeldung.Location = new System.Drawing.Point(501, 494);
            this.button_Ersatzmeldung.Name = "button_Ersatzmeldung";
            this.button_Ersatzmeldung.Size = new System.Drawing.Size(90, 23);
            this.button_Ersatzmeldung.TabIndex = 16;
            this.button_Ersatzmeldung.Text = "Ersatzmeldung";
            this.button_Ersatzmeldung.UseVisualStyleBackColor = true;
            this.button_Ersatzmeldung.Click += new System.EventHandler(this.button_Ersatzmeldung_Click);
            // 
            // button_DateiSenden
            // 
            this.button_DateiSenden.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_DateiSenden.Location = new System.Drawing.Point(5, 494);
            this.button_DateiSenden.Name = "button_DateiSenden";
            this.button_DateiSenden.Size = new System.Drawing.Size(90, 23);
            this.button_DateiSenden.TabIndex = 19;
            this.button_DateiSenden.Text = "Senden";
            this.button_DateiSenden.UseVisualStyleBackColor = true;
            this.button_DateiSenden.Click += new System.EventHandler(this.toolStripMenuItem_Senden_Click);
            // 
            // treeView_Verwalten
            // 
            this.treeView_Verwalten.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.treeView_Verwalten.Location = new System.Drawing.Point(5, 3);
            this.treeView_Verwalten.Name = "treeView_Verwalten";
            this.treeView_Verwalten.Size = new System.Drawing.Size(349, 485);
            this.treeView_Verwalten.TabIndex = 17;
            this.treeView_Verwalten.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView_Verwalten_BeforeSelect);
            this.treeView_Verwalten.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_Verwalten_AfterSelect);
            this.treeView_Verwalten.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeView_Verwalten_MouseClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "fragezeichen.gif");
            this.imageList1.Images.SetKeyName(1, "gruenok.gif");
            this.imageList1.Images.SetKeyName(2, "ie.gif");
            this.imageList1.Images.SetKeyName(3, "information.gif");
            this.imageList1.Images.SetKeyName(4, "key.gif");
            this.imageList1.Images.SetKeyName(5, "rotesx.gif");
            this.imageList1.Images.SetKeyName(6, "schloss.gif");
            this.imageList1.Images.SetKeyName(7, "schluessel.gif");
            this.imageList1.Images.SetKeyName(8, "sigok.gif");
            this.imageList1.Images.SetKeyName(9, "url.gif");
            this.imageList1.Images.SetKeyName(10, "warning.gif");
            this.imageList1.Images.SetKeyName(11, "RequestResponse.gif");
            this.imageList1.Images.SetKeyName(12, "Waiting.gif");
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_Senden,
            this.toolStripMenuItem_Quitttung,
            this.toolStripMenuItem_Freigeben,
            this.toolStripMenuItem_Resultat,
            this.toolStripMenuItem_Ersatzmeldung,
            this.toolStripMenuItem_PdfErstellen});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(180, 136);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.toolStripMenuItem_Opening);
            // 
            // toolStripMenuItem_Senden
            // 
            this.toolStripMenuItem_Senden.Name = "toolStripMenuItem_Senden";
            this.toolStripMenuItem_Senden.Size = new System.Drawing.Size(179, 22);
            this.toolStripMenuItem_Senden.Text = "Meldung senden";
            this.toolStripMenuItem_Senden.Click += new System.EventHandler(this.toolStripMenuItem_Senden_Click);
            // 
            // toolStripMenuItem_Quitttung
            // 
            this.toolStripMenuItem_Quitttung.Name = "toolStripMenuItem_Quitttung";
            this.toolStripMenuItem_Quitttung.Size = new System.Drawing.Size(179, 22);
            this.toolStripMenuItem_Quitttung.Text = "Quittung abholen";
            this.toolStripMenuItem_Quitttung.Click += new System.EventHandler(this.toolStripMenuItem_Quitttung_Click);
            // 
            // toolStripMenuItem_Freigeben
            // 
            this.toolStripMenuItem_Freigeben.Name = "toolStripMenuItem_Freigeben";
            this.toolStripMenuItem_Freigeben.Size = new System.Drawing.Size(179, 22);
            this.toolStripMenuItem_Freigeben.Text = "Meldung freigeben";
            this.toolStripMenuItem_Freigeben.Click += new System.EventHandler(this.toolStripMenuItem_Freigeben_Click);
            // 
            // toolStripMenuItem_Resultat
            // 
            this.toolStripMenuItem_Resultat.Name = "toolStripMenuItem_Resultat";
            this.toolStripMenuItem_Resultat.Size = new System.Drawing.Size(179, 22);
            this.toolStripMenuItem_Resultat.Text = "Resultat abrufen";
            this.toolStripMenuItem_Resultat.Click += new System.EventHandler(this.toolStripMenuItem_Resultat_Click);
            // 
            // toolStripMenuItem_Ersatzmeldung
            // 
            this.toolStripMenuItem_Ersatzmeldung.Name = "toolStripMenuItem_Ersatzmeldung";
            this.toolStripMenuItem_Ersatzmeldung.Size = new System.Drawing.Size(179, 22);
            this.toolStripMenuItem_Ersatzmeldung.Text = "Ersatzmeldung";
            this.toolStripMenuItem_Ersatzmeldung.Click += new System.EventHandler(this.toolStripMenuItem_Ersatzmeldung_Click);
            // 
            // toolStripMenuItem_PdfErstellen
            // 
            this.toolStripMenuItem_PdfErstellen.Name = "toolStripMenuItem_PdfErstellen";
            this.toolStripMenuItem_PdfErstellen.Size = new System.Drawing.Size(179, 22);
            this.toolStripMenuItem_PdfErstellen.Text = "Ausweis (PDF Datei)";
            this.toolStripMenuItem_PdfErstellen.Click += new System.EventHandler(this.toolStripMenuItem_PdfErstellen_Click);
            // 
            // button_PdfDateiErstellen
            // 
            this.button_PdfDateiErstellen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_PdfDateiErstellen.Location = new System.Drawing.Point(605, 494);
            this.button_PdfDateiErstellen.Name = "button_PdfDateiErstellen";
            this.button_PdfDateiErstellen.Size = new System.Drawing.Size(90, 23);
            this.button_PdfDateiErstellen.TabIndex = 20;
            this.button_PdfDateiErstellen.Text = "Ausweis (PDF)";
            this.button_PdfDateiErstellen.UseVisualStyleBackColor = true;
            this.button_PdfDateiErstellen.Click += new System.EventHandler(this.button_PdfDateiErstellen_Click);
            // 
            // Status
            // 
            this.Status.HeaderText = "Status";
            this.Status.Name = "Status";
            this.Status.ReadOnly = true;
            this.Status.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Status.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Status.Width = 20;
            // 
            // Pdf
            // 
            this.Pdf.HeaderText = "PDF";
            this.Pdf.Name = "Pdf";
            this.Pdf.ReadOnly = true;
            this.Pdf.Width = 20;
            // 
            // PersNr
            // 
            this.PersNr.HeaderText = "Pers-Id.";
            this.PersNr.Name = "PersNr";
            this.PersNr.ReadOnly = true;
            this.PersNr.Width = 60;
            // 
            // NachName
            // 
            this.NachName.HeaderText = "Name";
            this.NachName.Name = "NachName";
            this.NachName.ReadOnly = true;
            this.NachName.Width = 60;
            // 
            // VorName
            // 
            this.VorName.HeaderText = "Vorname";
            this.VorName.Name = "VorName";
            this.VorName.ReadOnly = true;
            this.VorName.Width = 60;
            // 
            // Eintritt
            // 
            this.Eintritt.HeaderText = "Eintritt";
            this.Eintritt.Name = "Eintritt";
            this.Eintritt.ReadOnly = true;
            this.Eintritt.Width = 40;
            // 
            // InstitutionIDRef
            // 
            this.InstitutionIDRef.HeaderText = "Institution";
            this.InstitutionIDRef.Name = "InstitutionIDRef";
            this.InstitutionIDRef.ReadOnly = true;
            this.InstitutionIDRef.Width = 60;
            // 
            // Meldung
            // 
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Meldung.DefaultCellStyle = dataGridViewCellStyle3;
            this.Meldung.HeaderText = "Meldung";
            this.Meldung.Name = "Meldung";
            this.Meldung.ReadOnly = true;
            this.Meldung.Width = 230;
            // 
            // Quittung
            // 
            this.Quittung.HeaderText = "Quittung";
            this.Quittung.Name = "Quittung";
            this.Quittung.ReadOnly = true;
            this.Quittung.Width = 30;
            // 
            // Freigeben
            // 
            this.Freigeben.HeaderText = "Freigabe";
            this.Freigeben.Name = "Freigeben";
            this.Freigeben.ReadOnly = true;
            this.Freigeben.Width = 30;
            // 
            // Resultat
            // 
            this.Resultat.HeaderText = "Resultat";
            this.Resultat.Name = "Resultat";
            this.Resultat.ReadOnly = true;
            this.Resultat.Width = 30;
            // 
            // RequestID
            // 
            this.RequestID.HeaderText = "RequestID";
            this.RequestID.Name = "RequestID";
            this.RequestID.ReadOnly = true;
            this.RequestID.Width = 30;
            // 
            // JobKey
            // 
            this.JobKey.HeaderText = "JobKey";
            this.JobKey.Name = "JobKey";
            this.JobKey.ReadOnly = true;
            this.JobKey.Width = 30;
            // 
            // DeclarationID
            // 
            this.DeclarationID.HeaderText = "Deklaration-ID";
            this.DeclarationID.Name = "DeclarationID";
            this.DeclarationID.ReadOnly = true;
            this.DeclarationID.Width = 30;
            // 
            // Verwalten
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_PdfDateiErstellen);
            this.Controls.Add(this.button_Quittung);
            this.Controls.Add(this.button_Ersatzmeldung);
            this.Controls.Add(this.button_DateiSenden);
            this.Controls.Add(this.button_Freigeben);
            this.Controls.Add(this.treeView_Verwalten);
            this.Controls.Add(this.button_Abrufen);
            this.Controls.Add(this.dataGridView_Verwalten);
            this.Name = "Verwalten";
            this.Size = new System.Drawing.Size(717, 544);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Verwalten)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
