namespace DigiSigner
{
    partial class FrmDigiSigner
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txtUser;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.Button btnLogin;
        private System.Windows.Forms.Button btnChooseCert;
        private System.Windows.Forms.Label lblCertificate;
        private System.Windows.Forms.TextBox txtCertificate;
        private System.Windows.Forms.Label lblUserID;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.RadioButton rdbExport;
        private System.Windows.Forms.RadioButton rdbImport;
        private System.Windows.Forms.Label lblJobType;
        private System.Windows.Forms.Button btnSignPDF;
        private System.Windows.Forms.Button btnSign;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.TextBox txtFile;
        private System.Windows.Forms.Label lblSelectPDF;
        private System.Windows.Forms.OpenFileDialog openPDFDialog;
        private System.Windows.Forms.ComboBox cmbFilter;
        private System.Windows.Forms.Label lblFilter;
        private System.Windows.Forms.Button btnLogoff;
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtUser = new System.Windows.Forms.TextBox();
            this.lblUser = new System.Windows.Forms.Label();
            this.btnLogin = new System.Windows.Forms.Button();
            this.btnChooseCert = new System.Windows.Forms.Button();
            this.lblCertificate = new System.Windows.Forms.Label();
            this.txtCertificate = new System.Windows.Forms.TextBox();
            this.lblUserID = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmbFilter = new System.Windows.Forms.ComboBox();
            this.lblFilter = new System.Windows.Forms.Label();
            this.btnSign = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.rdbExport = new System.Windows.Forms.RadioButton();
            this.rdbImport = new System.Windows.Forms.RadioButton();
            this.lblJobType = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnSignPDF = new System.Windows.Forms.Button();
            this.txtFile = new System.Windows.Forms.TextBox();
            this.lblSelectPDF = new System.Windows.Forms.Label();
            this.openPDFDialog = new System.Windows.Forms.OpenFileDialog();
            this.btnLogoff = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtUser
            // 
            this.txtUser.Enabled = false;
            this.txtUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.txtUser.Location = new System.Drawing.Point(153, 22);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(893, 21);
            this.txtUser.TabIndex = 1;
            // 
            // lblUser
            // 
            this.lblUser.AutoSize = true;
            this.lblUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblUser.Location = new System.Drawing.Point(26, 26);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(90, 15);
            this.lblUser.TabIndex = 2;
            this.lblUser.Text = "Curremt user";
            // 
            // btnLogin
            // 
            this.btnLogin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.btnLogin.Location = new System.Drawing.Point(1059, 18);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(111, 33);
            this.btnLogin.TabIndex = 3;
            this.btnLogin.Text = "Login";
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new System.EventHandler(this.BtnLogin_Click);
            // 
            // btnChooseCert
            // 
            this.btnChooseCert.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.btnChooseCert.Location = new System.Drawing.Point(1059, 57);
            this.btnChooseCert.Name = "btnChooseCert";
            this.btnChooseCert.Size = new System.Drawing.Size(111, 33);
            this.btnChooseCert.TabIndex = 6;
            this.btnChooseCert.Text = "Choose";
            this.btnChooseCert.UseVisualStyleBackColor = true;
            this.btnChooseCert.Click += new System.EventHandler(this.btnChooseCert_Click);
            // 
            // lblCertificate
            // 
            this.lblCertificate.AutoSize = true;
            this.lblCertificate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblCertificate.Location = new System.Drawing.Point(26, 65);
            this.lblCertificate.Name = "lblCertificate";
            this.lblCertificate.Size = new System.Drawing.Size(72, 15);
            this.lblCertificate.TabIndex = 5;
            this.lblCertificate.Text = "Certificate";
            // 
            // txtCertificate
            // 
            this.txtCertificate.Enabled = false;
            this.txtCertificate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.txtCertificate.Location = new System.Drawing.Point(153, 62);
            this.txtCertificate.Name = "txtCertificate";
            this.txtCertificate.Size = new System.Drawing.Size(893, 21);
            this.txtCertificate.TabIndex = 4;
            // 
            // lblUserID
            // 
            this.lblUserID.AutoSize = true;
            this.lblUserID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblUserID.Location = new System.Drawing.Point(772, 120);
            this.lblUserID.Name = "lblUserID";
            this.lblUserID.Size = new System.Drawing.Size(51, 15);
            this.lblUserID.TabIndex = 9;
            this.lblUserID.Text = "UserID";
            this.lblUserID.Visible = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.tabControl1.Location = new System.Drawing.Point(29, 96);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1151, 454);
            this.tabControl1.TabIndex = 10;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1143, 426);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Custom Files for Signing";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmbFilter);
            this.panel1.Controls.Add(this.lblFilter);
            this.panel1.Controls.Add(this.btnSign);
            this.panel1.Controls.Add(this.dataGridView1);
            this.panel1.Controls.Add(this.rdbExport);
            this.panel1.Controls.Add(this.rdbImport);
            this.panel1.Controls.Add(this.lblJobType);
            this.panel1.Location = new System.Drawing.Point(6, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1131, 401);
            this.panel1.TabIndex = 8;
            // 
            // cmbFilter
            // 
            this.cmbFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFilter.FormattingEnabled = true;
            this.cmbFilter.Items.AddRange(new object[] {
            "Today",
            "All"});
            this.cmbFilter.Location = new System.Drawing.Point(1000, 7);
            this.cmbFilter.Name = "cmbFilter";
            this.cmbFilter.Size = new System.Drawing.Size(121, 23);
            this.cmbFilter.TabIndex = 12;
            this.cmbFilter.SelectedIndexChanged += new System.EventHandler(this.cmbFilter_SelectedIndexChanged);
            // 
            // lblFilter
            // 
            this.lblFilter.AutoSize = true;
            this.lblFilter.Location = new System.Drawing.Point(952, 11);
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Size = new System.Drawing.Size(40, 15);
            this.lblFilter.TabIndex = 11;
            this.lblFilter.Text = "Filter";
            // 
            // btnSign
            // 
            this.btnSign.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.btnSign.Location = new System.Drawing.Point(14, 356);
            this.btnSign.Name = "btnSign";
            this.btnSign.Size = new System.Drawing.Size(140, 33);
            this.btnSign.TabIndex = 10;
            this.btnSign.Text = "Sign && Upload";
            this.btnSign.UseVisualStyleBackColor = true;
            this.btnSign.Click += new System.EventHandler(this.BtnSign_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(14, 44);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowHeadersWidth = 51;
            this.dataGridView1.RowTemplate.Height = 24;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(1107, 301);
            this.dataGridView1.TabIndex = 9;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            // 
            // rdbExport
            // 
            this.rdbExport.AutoSize = true;
            this.rdbExport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.rdbExport.Location = new System.Drawing.Point(197, 11);
            this.rdbExport.Name = "rdbExport";
            this.rdbExport.Size = new System.Drawing.Size(66, 19);
            this.rdbExport.TabIndex = 8;
            this.rdbExport.Text = "Export";
            this.rdbExport.UseVisualStyleBackColor = true;
            this.rdbExport.CheckedChanged += new System.EventHandler(this.RdbExport_CheckedChanged);
            // 
            // rdbImport
            // 
            this.rdbImport.AutoSize = true;
            this.rdbImport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.rdbImport.Location = new System.Drawing.Point(114, 11);
            this.rdbImport.Name = "rdbImport";
            this.rdbImport.Size = new System.Drawing.Size(66, 19);
            this.rdbImport.TabIndex = 7;
            this.rdbImport.Text = "Import";
            this.rdbImport.UseVisualStyleBackColor = true;
            this.rdbImport.CheckedChanged += new System.EventHandler(this.RdbImport_CheckedChanged);
            // 
            // lblJobType
            // 
            this.lblJobType.AutoSize = true;
            this.lblJobType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblJobType.Location = new System.Drawing.Point(11, 11);
            this.lblJobType.Name = "lblJobType";
            this.lblJobType.Size = new System.Drawing.Size(64, 15);
            this.lblJobType.TabIndex = 6;
            this.lblJobType.Text = "Job Type";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.panel2);
            this.tabPage2.Location = new System.Drawing.Point(4, 24);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1143, 426);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "PDF files for Signing";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnSelect);
            this.panel2.Controls.Add(this.btnSignPDF);
            this.panel2.Controls.Add(this.txtFile);
            this.panel2.Controls.Add(this.lblSelectPDF);
            this.panel2.Location = new System.Drawing.Point(6, 7);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1131, 371);
            this.panel2.TabIndex = 10;
            // 
            // btnSelect
            // 
            this.btnSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.btnSelect.Location = new System.Drawing.Point(1013, 7);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(111, 33);
            this.btnSelect.TabIndex = 5;
            this.btnSelect.Text = "Browse";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.BtnSelect_Click);
            // 
            // btnSignPDF
            // 
            this.btnSignPDF.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.btnSignPDF.Location = new System.Drawing.Point(984, 63);
            this.btnSignPDF.Name = "btnSignPDF";
            this.btnSignPDF.Size = new System.Drawing.Size(140, 33);
            this.btnSignPDF.TabIndex = 9;
            this.btnSignPDF.Text = "Sign Selected PDF";
            this.btnSignPDF.UseVisualStyleBackColor = true;
            this.btnSignPDF.Click += new System.EventHandler(this.BtnSignPDF_Click);
            // 
            // txtFile
            // 
            this.txtFile.Enabled = false;
            this.txtFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.txtFile.Location = new System.Drawing.Point(114, 11);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new System.Drawing.Size(893, 21);
            this.txtFile.TabIndex = 4;
            // 
            // lblSelectPDF
            // 
            this.lblSelectPDF.AutoSize = true;
            this.lblSelectPDF.Location = new System.Drawing.Point(9, 14);
            this.lblSelectPDF.Name = "lblSelectPDF";
            this.lblSelectPDF.Size = new System.Drawing.Size(78, 15);
            this.lblSelectPDF.TabIndex = 0;
            this.lblSelectPDF.Text = "Select PDF";
            // 
            // openPDFDialog
            // 
            this.openPDFDialog.DefaultExt = "pdf";
            // 
            // btnLogoff
            // 
            this.btnLogoff.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.btnLogoff.Location = new System.Drawing.Point(1059, 18);
            this.btnLogoff.Name = "btnLogoff";
            this.btnLogoff.Size = new System.Drawing.Size(111, 33);
            this.btnLogoff.TabIndex = 11;
            this.btnLogoff.Text = "Logoff";
            this.btnLogoff.UseVisualStyleBackColor = true;
            this.btnLogoff.Visible = false;
            this.btnLogoff.Click += new System.EventHandler(this.btnLogoff_Click);
            // 
            // FrmDigiSigner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 552);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.lblUserID);
            this.Controls.Add(this.btnChooseCert);
            this.Controls.Add(this.lblCertificate);
            this.Controls.Add(this.txtCertificate);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.txtUser);
            this.Controls.Add(this.btnLogoff);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "FrmDigiSigner";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DigiSigner";
            this.Load += new System.EventHandler(this.FrmDigiSigner_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
