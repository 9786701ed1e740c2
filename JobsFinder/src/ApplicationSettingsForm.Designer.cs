namespace JobsFinder
{
    partial class ApplicationSettingsForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tbSettings = new AC.ExtendedRenderer.Navigator.KryptonTabControl();
            this.tpGeneral = new System.Windows.Forms.TabPage();
            this.lblLanguage = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.cmbLanguage = new System.Windows.Forms.ComboBox();
            this.lblSavingPath = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtSavingPath = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.btnSavingPath = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.chkUseTrayIcon = new System.Windows.Forms.CheckBox();
            this.gbHistory = new System.Windows.Forms.GroupBox();
            this.chkKeepHistory = new System.Windows.Forms.CheckBox();
            this.lblDaysHistory = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.nudDaysHistory = new System.Windows.Forms.NumericUpDown();
            this.tpAlerts = new System.Windows.Forms.TabPage();
            this.grpAlertSettings = new System.Windows.Forms.GroupBox();
            this.lblCheckInterval = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtCheckInterval = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.lblMinutes = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.chkDeactivateAlerts = new System.Windows.Forms.CheckBox();
            this.tpAuthentication = new System.Windows.Forms.TabPage();
            this.lblAccountsSettings = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.dgAccounts = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.colSite = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPassword = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chkAutofillSiteLogin = new System.Windows.Forms.CheckBox();
            this.lblEmailAddress = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtEmailAddress = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.optGmail = new System.Windows.Forms.RadioButton();
            this.optSMTPServer = new System.Windows.Forms.RadioButton();
            this.lblDomain = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtServer = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.lblPort = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.nudPort = new System.Windows.Forms.NumericUpDown();
            this.chkSSL = new System.Windows.Forms.CheckBox();
            this.lblUserName = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtUserName = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.lblPassword = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtPassword = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.pnlButtons = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.btnSave = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.tbSettings.SuspendLayout();
            this.tpGeneral.SuspendLayout();
            this.gbHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDaysHistory)).BeginInit();
            this.tpAlerts.SuspendLayout();
            this.grpAlertSettings.SuspendLayout();
            this.tpAuthentication.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgAccounts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPort)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbSettings
            // 
            this.tbSettings.Controls.Add(this.tpGeneral);
            this.tbSettings.Controls.Add(this.tpAlerts);
            this.tbSettings.Controls.Add(this.tpAuthentication);
            this.tbSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbSettings.Location = new System.Drawing.Point(0, 0);
            this.tbSettings.Name = "tbSettings";
            this.tbSettings.SelectedIndex = 0;
            this.tbSettings.Size = new System.Drawing.Size(540, 370);
            this.tbSettings.TabIndex = 0;
            // 
            // tpGeneral
            // 
            this.tpGeneral.Controls.Add(this.lblLanguage);
            this.tpGeneral.Controls.Add(this.cmbLanguage);
            this.tpGeneral.Controls.Add(this.lblSavingPath);
            this.tpGeneral.Controls.Add(this.txtSavingPath);
            this.tpGeneral.Controls.Add(this.btnSavingPath);
            this.tpGeneral.Controls.Add(this.chkUseTrayIcon);
            this.tpGeneral.Controls.Add(this.gbHistory);
            this.tpGeneral.Location = new System.Drawing.Point(4, 22);
            this.tpGeneral.Name = "tpGeneral";
            this.tpGeneral.Size = new System.Drawing.Size(532, 344);
            this.tpGeneral.TabIndex = 0;
            this.tpGeneral.Text = "General";
            this.tpGeneral.UseVisualStyleBackColor = true;
            // 
            // lblLanguage
            // 
            this.lblLanguage.Location = new System.Drawing.Point(12, 18);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.TabIndex = 0;
            this.lblLanguage.Values.Text = "Language:";
            // 
            // cmbLanguage
            // 
            this.cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLanguage.Location = new System.Drawing.Point(130, 15);
            this.cmbLanguage.Name = "cmbLanguage";
            this.cmbLanguage.Size = new System.Drawing.Size(150, 21);
            this.cmbLanguage.TabIndex = 1;
            // 
            // lblSavingPath
            // 
            this.lblSavingPath.Location = new System.Drawing.Point(12, 51);
            this.lblSavingPath.Name = "lblSavingPath";
            this.lblSavingPath.TabIndex = 2;
            this.lblSavingPath.Values.Text = "Saving Path:";
            // 
            // txtSavingPath
            // 
            this.txtSavingPath.Location = new System.Drawing.Point(130, 48);
            this.txtSavingPath.Name = "txtSavingPath";
            this.txtSavingPath.Size = new System.Drawing.Size(350, 20);
            this.txtSavingPath.TabIndex = 3;
            // 
            // btnSavingPath
            // 
            this.btnSavingPath.Location = new System.Drawing.Point(486, 46);
            this.btnSavingPath.Name = "btnSavingPath";
            this.btnSavingPath.Size = new System.Drawing.Size(32, 24);
            this.btnSavingPath.TabIndex = 4;
            this.btnSavingPath.Values.Text = "..";
            this.btnSavingPath.Click += new System.EventHandler(this.btnSavingPath_Click);
            // 
            // chkUseTrayIcon
            // 
            this.chkUseTrayIcon.AutoSize = true;
            this.chkUseTrayIcon.Location = new System.Drawing.Point(15, 84);
            this.chkUseTrayIcon.Name = "chkUseTrayIcon";
            this.chkUseTrayIcon.TabIndex = 5;
            this.chkUseTrayIcon.Text = "Use Tray Icon";
            this.chkUseTrayIcon.UseVisualStyleBackColor = true;
            // 
            // gbHistory
            // 
            this.gbHistory.Controls.Add(this.chkKeepHistory);
            this.gbHistory.Controls.Add(this.lblDaysHistory);
            this.gbHistory.Controls.Add(this.nudDaysHistory);
            this.gbHistory.Location = new System.Drawing.Point(12, 116);
            this.gbHistory.Name = "gbHistory";
            this.gbHistory.Size = new System.Drawing.Size(506, 85);
            this.gbHistory.TabIndex = 6;
            this.gbHistory.TabStop = false;
            this.gbHistory.Text = "My previously visited jobs";
            // 
            // chkKeepHistory
            // 
            this.chkKeepHistory.AutoSize = true;
            this.chkKeepHistory.Location = new System.Drawing.Point(12, 24);
            this.chkKeepHistory.Name = "chkKeepHistory";
            this.chkKeepHistory.TabIndex = 0;
            this.chkKeepHistory.Text = "Keep history";
            this.chkKeepHistory.UseVisualStyleBackColor = true;
            this.chkKeepHistory.CheckedChanged += new System.EventHandler(this.chkKeepHistory_CheckedChanged);
            // 
            // lblDaysHistory
            // 
            this.lblDaysHistory.Location = new System.Drawing.Point(9, 54);
            this.lblDaysHistory.Name = "lblDaysHistory";
            this.lblDaysHistory.TabIndex = 1;
            this.lblDaysHistory.Values.Text = "Days of history:";
            // 
            // nudDaysHistory
            // 
            this.nudDaysHistory.Location = new System.Drawing.Point(118, 51);
            this.nudDaysHistory.Maximum = new decimal(new int[] { 3650, 0, 0, 0 });
            this.nudDaysHistory.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudDaysHistory.Name = "nudDaysHistory";
            this.nudDaysHistory.Size = new System.Drawing.Size(70, 20);
            this.nudDaysHistory.TabIndex = 2;
            this.nudDaysHistory.Value = new decimal(new int[] { 30, 0, 0, 0 });
            // 
            // tpAlerts
            // 
            this.tpAlerts.Controls.Add(this.grpAlertSettings);
            this.tpAlerts.Location = new System.Drawing.Point(4, 22);
            this.tpAlerts.Name = "tpAlerts";
            this.tpAlerts.Size = new System.Drawing.Size(532, 344);
            this.tpAlerts.TabIndex = 1;
            this.tpAlerts.Text = "Alerts";
            this.tpAlerts.UseVisualStyleBackColor = true;
            // 
            // grpAlertSettings
            // 
            this.grpAlertSettings.Controls.Add(this.lblCheckInterval);
            this.grpAlertSettings.Controls.Add(this.txtCheckInterval);
            this.grpAlertSettings.Controls.Add(this.lblMinutes);
            this.grpAlertSettings.Controls.Add(this.chkDeactivateAlerts);
            this.grpAlertSettings.Location = new System.Drawing.Point(12, 12);
            this.grpAlertSettings.Name = "grpAlertSettings";
            this.grpAlertSettings.Size = new System.Drawing.Size(506, 90);
            this.grpAlertSettings.TabIndex = 0;
            this.grpAlertSettings.TabStop = false;
            this.grpAlertSettings.Text = "Alert Settings";
            // 
            // lblCheckInterval
            // 
            this.lblCheckInterval.Location = new System.Drawing.Point(9, 28);
            this.lblCheckInterval.Name = "lblCheckInterval";
            this.lblCheckInterval.TabIndex = 0;
            this.lblCheckInterval.Values.Text = "Check interval:";
            // 
            // txtCheckInterval
            // 
            this.txtCheckInterval.Location = new System.Drawing.Point(130, 25);
            this.txtCheckInterval.Name = "txtCheckInterval";
            this.txtCheckInterval.Size = new System.Drawing.Size(50, 20);
            this.txtCheckInterval.TabIndex = 1;
            // 
            // lblMinutes
            // 
            this.lblMinutes.Location = new System.Drawing.Point(186, 28);
            this.lblMinutes.Name = "lblMinutes";
            this.lblMinutes.TabIndex = 2;
            this.lblMinutes.Values.Text = "min.";
            // 
            // chkDeactivateAlerts
            // 
            this.chkDeactivateAlerts.AutoSize = true;
            this.chkDeactivateAlerts.Location = new System.Drawing.Point(12, 58);
            this.chkDeactivateAlerts.Name = "chkDeactivateAlerts";
            this.chkDeactivateAlerts.TabIndex = 3;
            this.chkDeactivateAlerts.Text = "Deactivate alerts";
            this.chkDeactivateAlerts.UseVisualStyleBackColor = true;
            // 
            // tpAuthentication
            // 
            this.tpAuthentication.Controls.Add(this.lblAccountsSettings);
            this.tpAuthentication.Controls.Add(this.dgAccounts);
            this.tpAuthentication.Controls.Add(this.chkAutofillSiteLogin);
            this.tpAuthentication.Controls.Add(this.lblEmailAddress);
            this.tpAuthentication.Controls.Add(this.txtEmailAddress);
            this.tpAuthentication.Controls.Add(this.optGmail);
            this.tpAuthentication.Controls.Add(this.optSMTPServer);
            this.tpAuthentication.Controls.Add(this.lblDomain);
            this.tpAuthentication.Controls.Add(this.txtServer);
            this.tpAuthentication.Controls.Add(this.lblPort);
            this.tpAuthentication.Controls.Add(this.nudPort);
            this.tpAuthentication.Controls.Add(this.chkSSL);
            this.tpAuthentication.Controls.Add(this.lblUserName);
            this.tpAuthentication.Controls.Add(this.txtUserName);
            this.tpAuthentication.Controls.Add(this.lblPassword);
            this.tpAuthentication.Controls.Add(this.txtPassword);
            this.tpAuthentication.Location = new System.Drawing.Point(4, 22);
            this.tpAuthentication.Name = "tpAuthentication";
            this.tpAuthentication.Size = new System.Drawing.Size(532, 344);
            this.tpAuthentication.TabIndex = 2;
            this.tpAuthentication.Text = "Authentication";
            this.tpAuthentication.UseVisualStyleBackColor = true;
            // 
            // lblAccountsSettings
            // 
            this.lblAccountsSettings.Location = new System.Drawing.Point(9, 8);
            this.lblAccountsSettings.Name = "lblAccountsSettings";
            this.lblAccountsSettings.TabIndex = 0;
            this.lblAccountsSettings.Values.Text = "Accounts Settings";
            // 
            // dgAccounts
            // 
            this.dgAccounts.AllowUserToAddRows = false;
            this.dgAccounts.AllowUserToDeleteRows = false;
            this.dgAccounts.AllowUserToResizeRows = false;
            this.dgAccounts.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgAccounts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgAccounts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSite,
            this.colUser,
            this.colPassword});
            this.dgAccounts.Location = new System.Drawing.Point(12, 28);
            this.dgAccounts.Name = "dgAccounts";
            this.dgAccounts.RowHeadersVisible = false;
            this.dgAccounts.Size = new System.Drawing.Size(506, 135);
            this.dgAccounts.TabIndex = 1;
            this.dgAccounts.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgAccounts_CellFormatting);
            this.dgAccounts.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgAccounts_EditingControlShowing);
            // 
            // colSite
            // 
            this.colSite.HeaderText = "Jobs Site";
            this.colSite.Name = "colSite";
            this.colSite.ReadOnly = true;
            // 
            // colUser
            // 
            this.colUser.HeaderText = "User";
            this.colUser.Name = "colUser";
            // 
            // colPassword
            // 
            this.colPassword.HeaderText = "Password";
            this.colPassword.Name = "colPassword";
            // 
            // chkAutofillSiteLogin
            // 
            this.chkAutofillSiteLogin.Location = new System.Drawing.Point(12, 167);
            this.chkAutofillSiteLogin.Name = "chkAutofillSiteLogin";
            this.chkAutofillSiteLogin.Size = new System.Drawing.Size(506, 32);
            this.chkAutofillSiteLogin.TabIndex = 2;
            this.chkAutofillSiteLogin.Text = "Autofill site login";
            this.chkAutofillSiteLogin.UseVisualStyleBackColor = true;
            // 
            // lblEmailAddress
            // 
            this.lblEmailAddress.Location = new System.Drawing.Point(9, 213);
            this.lblEmailAddress.Name = "lblEmailAddress";
            this.lblEmailAddress.TabIndex = 3;
            this.lblEmailAddress.Values.Text = "Email Address:";
            // 
            // txtEmailAddress
            // 
            this.txtEmailAddress.Location = new System.Drawing.Point(130, 210);
            this.txtEmailAddress.Name = "txtEmailAddress";
            this.txtEmailAddress.Size = new System.Drawing.Size(200, 20);
            this.txtEmailAddress.TabIndex = 4;
            // 
            // optGmail
            // 
            this.optGmail.AutoSize = true;
            this.optGmail.Location = new System.Drawing.Point(12, 242);
            this.optGmail.Name = "optGmail";
            this.optGmail.TabIndex = 5;
            this.optGmail.TabStop = true;
            this.optGmail.Text = "Gmail";
            this.optGmail.UseVisualStyleBackColor = true;
            // 
            // optSMTPServer
            // 
            this.optSMTPServer.AutoSize = true;
            this.optSMTPServer.Location = new System.Drawing.Point(130, 242);
            this.optSMTPServer.Name = "optSMTPServer";
            this.optSMTPServer.TabIndex = 6;
            this.optSMTPServer.TabStop = true;
            this.optSMTPServer.Text = "SMTP Server";
            this.optSMTPServer.UseVisualStyleBackColor = true;
            this.optSMTPServer.CheckedChanged += new System.EventHandler(this.optSMTPServer_CheckedChanged);
            // 
            // lblDomain
            // 
            this.lblDomain.Location = new System.Drawing.Point(9, 275);
            this.lblDomain.Name = "lblDomain";
            this.lblDomain.TabIndex = 7;
            this.lblDomain.Values.Text = "Mail Domain:";
            // 
            // txtServer
            // 
            this.txtServer.Location = new System.Drawing.Point(130, 272);
            this.txtServer.Name = "txtServer";
            this.txtServer.Size = new System.Drawing.Size(200, 20);
            this.txtServer.TabIndex = 8;
            // 
            // lblPort
            // 
            this.lblPort.Location = new System.Drawing.Point(340, 275);
            this.lblPort.Name = "lblPort";
            this.lblPort.TabIndex = 9;
            this.lblPort.Values.Text = "Port:";
            // 
            // nudPort
            // 
            this.nudPort.Location = new System.Drawing.Point(376, 272);
            this.nudPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nudPort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudPort.Name = "nudPort";
            this.nudPort.Size = new System.Drawing.Size(65, 20);
            this.nudPort.TabIndex = 10;
            this.nudPort.Value = new decimal(new int[] { 25, 0, 0, 0 });
            // 
            // chkSSL
            // 
            this.chkSSL.AutoSize = true;
            this.chkSSL.Location = new System.Drawing.Point(452, 273);
            this.chkSSL.Name = "chkSSL";
            this.chkSSL.TabIndex = 11;
            this.chkSSL.Text = "SSL";
            this.chkSSL.UseVisualStyleBackColor = true;
            // 
            // lblUserName
            // 
            this.lblUserName.Location = new System.Drawing.Point(9, 307);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.TabIndex = 12;
            this.lblUserName.Values.Text = "User Name:";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(130, 304);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(150, 20);
            this.txtUserName.TabIndex = 13;
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(290, 307);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.TabIndex = 14;
            this.lblPassword.Values.Text = "Password:";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(376, 304);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(142, 20);
            this.txtPassword.TabIndex = 15;
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnSave);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 370);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(540, 40);
            this.pnlButtons.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(362, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 25);
            this.btnSave.TabIndex = 0;
            this.btnSave.Values.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(448, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 25);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Values.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ApplicationSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(540, 410);
            this.Controls.Add(this.tbSettings);
            this.Controls.Add(this.pnlButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ApplicationSettingsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Application Settings";
            this.tbSettings.ResumeLayout(false);
            this.tpGeneral.ResumeLayout(false);
            this.tpGeneral.PerformLayout();
            this.gbHistory.ResumeLayout(false);
            this.gbHistory.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDaysHistory)).EndInit();
            this.tpAlerts.ResumeLayout(false);
            this.grpAlertSettings.ResumeLayout(false);
            this.grpAlertSettings.PerformLayout();
            this.tpAuthentication.ResumeLayout(false);
            this.tpAuthentication.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgAccounts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPort)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private AC.ExtendedRenderer.Navigator.KryptonTabControl tbSettings;
        private System.Windows.Forms.TabPage tpGeneral;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblLanguage;
        private System.Windows.Forms.ComboBox cmbLanguage;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblSavingPath;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtSavingPath;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnSavingPath;
        private System.Windows.Forms.CheckBox chkUseTrayIcon;
        private System.Windows.Forms.GroupBox gbHistory;
        private System.Windows.Forms.CheckBox chkKeepHistory;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblDaysHistory;
        private System.Windows.Forms.NumericUpDown nudDaysHistory;
        private System.Windows.Forms.TabPage tpAlerts;
        private System.Windows.Forms.GroupBox grpAlertSettings;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblCheckInterval;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtCheckInterval;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblMinutes;
        private System.Windows.Forms.CheckBox chkDeactivateAlerts;
        private System.Windows.Forms.TabPage tpAuthentication;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblAccountsSettings;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView dgAccounts;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSite;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUser;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPassword;
        private System.Windows.Forms.CheckBox chkAutofillSiteLogin;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblEmailAddress;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtEmailAddress;
        private System.Windows.Forms.RadioButton optGmail;
        private System.Windows.Forms.RadioButton optSMTPServer;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblDomain;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtServer;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblPort;
        private System.Windows.Forms.NumericUpDown nudPort;
        private System.Windows.Forms.CheckBox chkSSL;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblUserName;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtUserName;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblPassword;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtPassword;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel pnlButtons;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnSave;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnCancel;
    }
}
