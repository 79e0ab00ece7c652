/*
 * Installs three certificate files into Windows certificate stores through
 * ElmUtils.InstallCertificate, either from a dialog or silently. The distributor certificate goes
 * into TrustedPeople, a CA certificate into AuthRoot, and a PKCS#12 client certificate with its
 * private key into My. File paths, the p12 password and the resulting certificates are static, so
 * choices made in one dialog carry over to later instances and to AutoInstallCertificates in the
 * same process. The target store location is the static ELM_Transmitter._defaultStoreLocation,
 * which the check box switches between current user and local machine.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using Brirelio.Elm.Transmitter;





namespace WinLohnBrowser
{
    public class InstallCertificates : System.Windows.Forms.Form
    {
        private System.Windows.Forms.GroupBox groupBox2;
        private TextBox textBox_StammZertifikat;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBox_DomainUsers;
        private System.Windows.Forms.Button button_FilePersonalZertifikat;
        private System.Windows.Forms.Button button_FileClientFileZertifikat;
        private System.Windows.Forms.Button button_FileStammZertifikat;
        private System.Windows.Forms.TextBox textBox_ClientFileZertifikat;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox_PersonalZertifikat;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button_ZertifikatInstallieren;
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// Default paths under the program's config folder; the install click replaces them with
    /// non-blank paths from the dialog's boxes.
    /// </summary>
    private static string FileDistributor_crt = Program.m_ProgramDataSageDataConfigLohn + @"\Distributor.crt";
        private static string FileSage50ExtraLohnBrirelioCA_crt = Program.m_ProgramDataSageDataConfigLohn + @"\Example Payroll-brirelioCA.crt";
        private static string FileSage50ExtraLohn_p12 = Program.m_ProgramDataSageDataConfigLohn + @"\Example Payroll.p12";
    private static string PasswordSage50ExtraLohn_p12 = "";
    /// <summary>
    /// Two p12 passwords: index 0 is paired with the default p12 file name, index 1 with any other
    /// file name.
    /// </summary>
    private static string[] BrirelioPwd_p12 = { "<P12_PASSWORD>", "<TEST_P12_PASSWORD>" };

    /// <summary>
    /// Set by ZertificateInstallieren and kept for the process lifetime; they stay null while the
    /// matching file was never installed, and keep their previous value when an install attempt
    /// throws.
    /// </summary>
    private static X509Certificate2 _DistributorCert = null;
    private static X509Certificate2 _ClientCert = null;


        /// <summary>
        /// Fills each read-only path box only when the default file exists, and resets the password
        /// to index 0 to match the default p12 path.
        /// </summary>
        public InstallCertificates()
        {
            //
            // Erforderlich für die Unterstützung des Windows Forms-Designers
            //
            InitializeComponent();
            if (System.IO.File.Exists(FileDistributor_crt))
                textBox_StammZertifikat.Text = FileDistributor_crt;

            if (System.IO.File.Exists(FileSage50ExtraLohnBrirelioCA_crt))
                textBox_PersonalZertifikat.Text = FileSage50ExtraLohnBrirelioCA_crt;

            if (System.IO.File.Exists(FileSage50ExtraLohn_p12))
                textBox_ClientFileZertifikat.Text = FileSage50ExtraLohn_p12;

            PasswordSage50ExtraLohn_p12 = BrirelioPwd_p12[0];
        }

        /// <summary>
        /// Installs from the current static paths without a success message; errors still show a
        /// message box.
        /// </summary>
        public void AutoInstallCertificates()
        {
            ZertificateInstallieren(false);
        }

        public X509Certificate2 Get_DistributorCert()
        {
            return _DistributorCert;
        }

        public X509Certificate2 Get_ClientCert()
        {
            return _ClientCert;
        }


        /// <summary>
        /// The filter lists only files named exactly Distributor.crt, starting in the config
        /// folder.
        /// </summary>
        private void button_FileStammZertifikat_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog odlg = new OpenFileDialog();
            odlg.InitialDirectory = Program.m_ProgramDataSageDataConfigLohn;



            odlg.Filter = "Distributor.crt|Distributor.crt";
            DialogResult result = odlg.ShowDialog();
            if (DialogResult.OK == result)
            {
                textBox_StammZertifikat.Text = odlg.FileName;
            }


        }

        private void button_FilePersonalZertifikat_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog odlg = new OpenFileDialog();
            odlg.InitialDirectory = Program.m_ProgramDataSageDataConfigLohn;

            odlg.Filter = "Example Payroll-brirelioCA.crt|Example Payroll-brirelioCA.crt";
            DialogResult result = odlg.ShowDialog();
            if (DialogResult.OK == result)
            {
                textBox_PersonalZertifikat.Text = odlg.FileName;
            }
        }

        private void button_FileClientFileZertifikat_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog odlg = new OpenFileDialog();
            odlg.InitialDirectory = Program.m_ProgramDataSageDataConfigLohn;

            odlg.Filter = "Example Payroll.p12|Example Payroll.p12";
            DialogResult result = odlg.ShowDialog();
            if (DialogResult.OK == result)
            {
                textBox_ClientFileZertifikat.Text = odlg.FileName;
            }

        }



        /// <summary>
        /// Copies each non-blank path box into its static path and leaves blank ones at their
        /// earlier value. For the p12 file, the password follows the file name: exactly "Example
        /// Payroll.p12" gets index 0, any other name index 1. Then it installs and confirms with a
        /// message.
        /// </summary>
        private void button_ZertifikatInstallieren_Click(object sender, System.EventArgs e)
        {


            string filename = textBox_StammZertifikat.Text.Trim();
            if (!string.IsNullOrEmpty(filename) && !string.IsNullOrWhiteSpace(filename))
            {
                FileDistributor_crt = filename;
            }

            filename = textBox_PersonalZertifikat.Text.Trim();
            if (!string.IsNullOrEmpty(filename) && !string.IsNullOrWhiteSpace(filename))
            {
                FileSage50ExtraLohnBrirelioCA_crt = filename;
            }

            filename = textBox_ClientFileZertifikat.Text.Trim();
            if (!string.IsNullOrEmpty(filename) && !string.IsNullOrWhiteSpace(filename))
            {
                FileSage50ExtraLohn_p12 = filename;
                string fn = Path.GetFileName(filename);
                if( fn.CompareTo(@"Example Payroll.p12") == 0)
                    PasswordSage50ExtraLohn_p12 = BrirelioPwd_p12[0];
                else
                    PasswordSage50ExtraLohn_p12 = BrirelioPwd_p12[1];
            }

            ZertificateInstallieren(true);
        }

        /// <summary>
        /// Changes a static setting on ELM_Transmitter, so it affects every later install and any
        /// other reader of _defaultStoreLocation, not just this form.
        /// </summary>
        private void checkBox_DomainUsers_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_DomainUsers.Checked)
                ELM_Transmitter._defaultStoreLocation = StoreLocation.LocalMachine;
            else
                ELM_Transmitter._defaultStoreLocation = StoreLocation.CurrentUser;

        }

        /// <summary>
        /// Installs each file that exists, in the order distributor, CA, client; missing files are
        /// skipped silently. For LocalMachine the key goes into the machine key set and "Domain
        /// Users" is granted access to it; otherwise it goes into the user key set. PersistKeySet
        /// keeps the private key stored. An exception stops the remaining steps and shows the error
        /// without the success message; earlier steps are not undone here.
        /// </summary>
        private void ZertificateInstallieren(bool ShowMessageBox)
        {

            try
            {

                if (System.IO.File.Exists(FileDistributor_crt))
                    _DistributorCert = ElmUtils.InstallCertificate(StoreName.TrustedPeople, ELM_Transmitter._defaultStoreLocation, FileDistributor_crt);

                if (System.IO.File.Exists(FileSage50ExtraLohnBrirelioCA_crt))
                    ElmUtils.InstallCertificate(StoreName.AuthRoot, ELM_Transmitter._defaultStoreLocation, FileSage50ExtraLohnBrirelioCA_crt);

                if (System.IO.File.Exists(FileSage50ExtraLohn_p12))
                {
                    if (ELM_Transmitter._defaultStoreLocation.Equals(StoreLocation.LocalMachine))
                    {
                        _ClientCert = ElmUtils.InstallCertificate(StoreName.My, ELM_Transmitter._defaultStoreLocation, FileSage50ExtraLohn_p12, PasswordSage50ExtraLohn_p12, X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.PersistKeySet);
                        ElmUtils.AddAccessToCertificate(_ClientCert, @"Domain Users");
                    }
                    else
                    {
                        _ClientCert = ElmUtils.InstallCertificate(StoreName.My, ELM_Transmitter._defaultStoreLocation, FileSage50ExtraLohn_p12, PasswordSage50ExtraLohn_p12, X509KeyStorageFlags.UserKeySet | X509KeyStorageFlags.PersistKeySet);
                    }
                }

            }
            catch (Exception err)
            {
                MessageBox.Show("Certificates Install Error. " + err.Message, "Certificate Installation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if( ShowMessageBox)
                MessageBox.Show("Certificates successfully installed", "Certificate Installation", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf mit dem Code-Editor nicht geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBox_DomainUsers = new System.Windows.Forms.CheckBox();
            this.button_FilePersonalZertifikat = new System.Windows.Forms.Button();
            this.button_FileClientFileZertifikat = new System.Windows.Forms.Button();
            this.button_FileStammZertifikat = new System.Windows.Forms.Button();
            this.textBox_ClientFileZertifikat = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox_PersonalZertifikat = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_StammZertifikat = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button_ZertifikatInstallieren = new System.Windows.Forms.Button();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.checkBox_DomainUsers);
            this.groupBox2.Controls.Add(this.button_FilePersonalZertifikat);
            this.groupBox2.Controls.Add(this.button_FileClientFileZertifikat);
            this.groupBox2.Controls.Add(this.button_FileStammZertifikat);
            this.groupBox2.Controls.Add(this.textBox_ClientFileZertifikat);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.textBox_PersonalZertifikat);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.textBox_StammZertifikat);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(12, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(442, 156);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            // 
            // checkBox_DomainUsers
            // 
            this.checkBox_DomainUsers.AutoSize = true;
            this.checkBox_DomainUsers.Location = new System.Drawing.Point(9, 133);
            this.checkBox_DomainUsers.Name = "checkBox_DomainUsers";
            this.checkBox_DomainUsers.Size = new System.Drawing.Size(387, 17);
            this.checkBox_DomainUsers.TabIndex = 37;
            this.checkBox_DomainUsers.Text = "Client-Zertifikat für alle Benutzer installieren. (Administratorrechte erforderlic" +
    "h )";
            this.checkBox_DomainUsers.UseVisualStyleBackColor = true;
            this.checkBox_DomainUsers.CheckedChanged += new System.EventHandler(this.checkBox_DomainUsers_CheckedChanged);
            // 
            // button_FilePersonalZertifikat
            // 
            this.button_FilePersonalZertifikat.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_FilePersonalZertifikat.Location = new System.Drawing.Point(408, 40);
            this.button_FilePersonalZertifikat.Name = "button_FilePersonalZertifikat";
            this.button_FilePersonalZertifikat.Size = new System.Drawing.Size(28, 21);
            this.button_FilePersonalZertifikat.TabIndex = 36;
            this.button_FilePersonalZertifikat.Text = "...";
            this.button_FilePersonalZertifikat.Click += new System.EventHandler(this.button_FilePersonalZertifikat_Click);
            // 
            // button_FileClientFileZertifikat
            // 
            this.button_FileClientFileZertifikat.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_FileClientFileZertifikat.Location = new System.Drawing.Point(408, 66);
            this.button_FileClientFileZertifikat.Name = "button_FileClientFileZertifikat";
            this.button_FileClientFileZertifikat.Size = new System.Drawing.Size(28, 21);
            this.button_FileClientFileZertifikat.TabIndex = 35;
            this.button_FileClientFileZertifikat.Text = "...";
            this.button_FileClientFileZertifikat.Click += new System.EventHandler(this.button_FileClientFileZertifikat_Click);
            // 
            // button_FileStammZertifikat
            // 
            this.button_FileStammZertifikat.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_FileStammZertifikat.Location = new System.Drawing.Point(408, 15);
            this.button_FileStammZertifikat.Name = "button_FileStammZertifikat";
            this.button_FileStammZertifikat.Size = new System.Drawing.Size(28, 21);
            this.button_FileStammZertifikat.TabIndex = 34;
            this.button_FileStammZertifikat.Text = "...";
            this.button_FileStammZertifikat.Click += new System.EventHandler(this.button_FileStammZertifikat_Click);
            // 
            // textBox_ClientFileZertifikat
            // 
            this.textBox_ClientFileZertifikat.Location = new System.Drawing.Point(114, 67);
            this.textBox_ClientFileZertifikat.Name = "textBox_ClientFileZertifikat";
            this.textBox_ClientFileZertifikat.ReadOnly = true;
            this.textBox_ClientFileZertifikat.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBox_ClientFileZertifikat.Size = new System.Drawing.Size(288, 20);
            this.textBox_ClientFileZertifikat.TabIndex = 10;
            this.textBox_ClientFileZertifikat.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label3
            // 
            this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label3.Location = new System.Drawing.Point(6, 70);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(102, 16);
            this.label3.TabIndex = 9;
            this.label3.Text = "Client-Zertifikat";
            // 
            // textBox_PersonalZertifikat
            // 
            this.textBox_PersonalZertifikat.Location = new System.Drawing.Point(114, 41);
            this.textBox_PersonalZertifikat.Name = "textBox_PersonalZertifikat";
            this.textBox_PersonalZertifikat.ReadOnly = true;
            this.textBox_PersonalZertifikat.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBox_PersonalZertifikat.Size = new System.Drawing.Size(288, 20);
            this.textBox_PersonalZertifikat.TabIndex = 8;
            this.textBox_PersonalZertifikat.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(6, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(102, 16);
            this.label2.TabIndex = 7;
            this.label2.Text = "Person-Zertifikat";
            // 
            // textBox_StammZertifikat
            // 
            this.textBox_StammZertifikat.Location = new System.Drawing.Point(114, 15);
            this.textBox_StammZertifikat.Name = "textBox_StammZertifikat";
            this.textBox_StammZertifikat.ReadOnly = true;
            this.textBox_StammZertifikat.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBox_StammZertifikat.Size = new System.Drawing.Size(288, 20);
            this.textBox_StammZertifikat.TabIndex = 6;
            this.textBox_StammZertifikat.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(6, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(102, 16);
            this.label1.TabIndex = 5;
            this.label1.Text = "Distributor-Zertifikat";
            // 
            // button_ZertifikatInstallieren
            // 
            this.button_ZertifikatInstallieren.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_ZertifikatInstallieren.Location = new System.Drawing.Point(300, 187);
            this.button_ZertifikatInstallieren.Name = "button_ZertifikatInstallieren";
            this.button_ZertifikatInstallieren.Size = new System.Drawing.Size(154, 21);
            this.button_ZertifikatInstallieren.TabIndex = 33;
            this.button_ZertifikatInstallieren.Text = "Zertifikat Installieren";
            this.button_ZertifikatInstallieren.Click += new System.EventHandler(this.button_ZertifikatInstallieren_Click);
            // 
            // InstallCertificates
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(466, 220);
            this.Controls.Add(this.button_ZertifikatInstallieren);
            this.Controls.Add(this.groupBox2);
            this.Name = "InstallCertificates";
            this.Text = "Einheitliches Lohnmeldeverfahren (ELM)";
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
