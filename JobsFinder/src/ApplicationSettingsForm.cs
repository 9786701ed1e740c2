using System;
using System.Globalization;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using JobsFinder.BusinessEntities;

namespace JobsFinder
{
    /// <summary>
    /// Edits the settings Globals keeps: language, saving path, history, tray icon, alerts, the
    /// site accounts and the mail settings. Save puts them into Globals and the user settings and
    /// closes with OK; Cancel changes nothing.
    /// </summary>
    public partial class ApplicationSettingsForm : KryptonForm
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the ApplicationSettingsForm with the values Globals holds
        /// </summary>
        public ApplicationSettingsForm()
        {
            InitializeComponent();
            SetLanguage();
            LoadSettings();
        }
        #endregion

        #region Internal Methods

        /// <summary>
        /// The text of the message that refuses the values entered, or null when they can be used.
        /// </summary>
        internal string ValidateSettings()
        {
            if (txtSavingPath.Text.Trim().Length == 0)
            {
                return Globals.ResourceManager.GetString("EmptyTo");
            }
            int checkInterval;
            if (!int.TryParse(txtCheckInterval.Text, out checkInterval) || checkInterval < 1)
            {
                return "The check interval must be a whole number of minutes, at least 1.";
            }
            return null;
        }

        /// <summary>
        /// Puts the values entered into Globals and saves the user settings and the accounts.
        /// False, with nothing changed, when ValidateSettings refuses them.
        /// </summary>
        internal bool SaveSettings()
        {
            if (ValidateSettings() != null)
            {
                return false;
            }

            Globals.Culture = new CultureInfo(cmbLanguage.SelectedIndex == 1 ? "ro-RO" : "en-US");
            Globals.SavingPath = txtSavingPath.Text.Trim();
            Globals.UseTrayIconYN = chkUseTrayIcon.Checked;
            // VisitedJobs records nothing when the days of history are 0.
            Globals.DaysHistory = chkKeepHistory.Checked ? (int)nudDaysHistory.Value : 0;
            Globals.CheckInterval = int.Parse(txtCheckInterval.Text);
            Globals.DeactivateAlerts = chkDeactivateAlerts.Checked;

            // The accounts and the mail settings are changed in place: the browsers and grids
            // already open hold the same objects.
            foreach (DataGridViewRow row in dgAccounts.Rows)
            {
                Account account = (Account)row.Tag;
                account.User = Convert.ToString(row.Cells[colUser.Index].Value);
                account.Password = Convert.ToString(row.Cells[colPassword.Index].Value);
            }
            Globals.AutofillLogin = chkAutofillSiteLogin.Checked;
            Globals.SMTPSettings.From = txtEmailAddress.Text;
            Globals.SMTPSettings.UseGmail = optGmail.Checked;
            Globals.SMTPSettings.Server = txtServer.Text;
            Globals.SMTPSettings.Port = (int)nudPort.Value;
            Globals.SMTPSettings.EnableSSL = chkSSL.Checked;
            Globals.SMTPSettings.User = txtUserName.Text;
            Globals.SMTPSettings.Password = txtPassword.Text;

            Globals.SaveSettings();
            Globals.Accounts.Save();
            return true;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Displays the form with the proper language
        /// </summary>
        private void SetLanguage()
        {
            this.Text = Globals.ResourceManager.GetString("ApplicationSettings_Text");
            tpGeneral.Text = Globals.ResourceManager.GetString("tpGeneral_Text");
            tpAlerts.Text = Globals.ResourceManager.GetString("tpAlerts_Text");
            tpAuthentication.Text = Globals.ResourceManager.GetString("tpAuthentication_Text");
            lblLanguage.Values.Text = Globals.ResourceManager.GetString("lblLanguage_Text");
            cmbLanguage.Items.Clear();
            cmbLanguage.Items.Add(Globals.ResourceManager.GetString("English"));
            cmbLanguage.Items.Add(Globals.ResourceManager.GetString("Romanian"));
            lblSavingPath.Values.Text = Globals.ResourceManager.GetString("lblSavingPath_Text");
            btnSavingPath.Values.Text = Globals.ResourceManager.GetString("btnSavingPath_Text");
            chkUseTrayIcon.Text = Globals.ResourceManager.GetString("chkUseTrayIcon_Text");
            gbHistory.Text = Globals.ResourceManager.GetString("gbHistory_Text");
            chkKeepHistory.Text = Globals.ResourceManager.GetString("chkKeepHistory_Text");
            lblDaysHistory.Values.Text = Globals.ResourceManager.GetString("lblDaysHistory_Text");
            grpAlertSettings.Text = Globals.ResourceManager.GetString("grpAlertSettings_Text");
            lblCheckInterval.Values.Text = Globals.ResourceManager.GetString("lblCheckInterval_Text");
            chkDeactivateAlerts.Text = Globals.ResourceManager.GetString("chkDeactivateAlerts_Text");
            lblAccountsSettings.Values.Text = Globals.ResourceManager.GetString("lblAccountsSettings_Text");
            colSite.HeaderText = Globals.ResourceManager.GetString("JobsSite");
            colUser.HeaderText = Globals.ResourceManager.GetString("colUser_Text");
            colPassword.HeaderText = Globals.ResourceManager.GetString("colPassword_Text");
            chkAutofillSiteLogin.Text = Globals.ResourceManager.GetString("chkAutofillSiteLogin_Text");
            lblEmailAddress.Values.Text = Globals.ResourceManager.GetString("lblEmailAddress_Text");
            optGmail.Text = Globals.ResourceManager.GetString("optGmail_Text");
            optSMTPServer.Text = Globals.ResourceManager.GetString("optSMTPServer_Text");
            lblDomain.Values.Text = Globals.ResourceManager.GetString("lblDomain_Text");
            chkSSL.Text = Globals.ResourceManager.GetString("chkSSL_Text");
            lblUserName.Values.Text = Globals.ResourceManager.GetString("lblUserName_Text");
            lblPassword.Values.Text = Globals.ResourceManager.GetString("lblPassword_Text");
            btnSave.Values.Text = Globals.ResourceManager.GetString("btnSave_Text");
            btnCancel.Values.Text = Globals.ResourceManager.GetString("btnCancel_Text");
        }

        /// <summary>
        /// Fills the controls from Globals; the accounts grid gets one row per site.
        /// </summary>
        private void LoadSettings()
        {
            cmbLanguage.SelectedIndex = Globals.Culture.TwoLetterISOLanguageName == "ro" ? 1 : 0;
            txtSavingPath.Text = Globals.SavingPath;
            chkUseTrayIcon.Checked = Globals.UseTrayIconYN;
            chkKeepHistory.Checked = Globals.DaysHistory > 0;
            nudDaysHistory.Value = Math.Max(nudDaysHistory.Minimum, Math.Min(nudDaysHistory.Maximum, Globals.DaysHistory));
            nudDaysHistory.Enabled = chkKeepHistory.Checked;
            txtCheckInterval.Text = Globals.CheckInterval.ToString();
            chkDeactivateAlerts.Checked = Globals.DeactivateAlerts;

            foreach (Site site in Globals.Sites)
            {
                Account account = Globals.Accounts.Find(delegate(Account acc) { return acc.SiteId == site.Id; });
                int index = dgAccounts.Rows.Add(site.Name, account.User, account.Password);
                dgAccounts.Rows[index].Tag = account;
            }
            chkAutofillSiteLogin.Checked = Globals.AutofillLogin;

            txtEmailAddress.Text = Globals.SMTPSettings.From;
            optGmail.Checked = Globals.SMTPSettings.UseGmail;
            optSMTPServer.Checked = !Globals.SMTPSettings.UseGmail;
            txtServer.Text = Globals.SMTPSettings.Server;
            nudPort.Value = Math.Max(nudPort.Minimum, Math.Min(nudPort.Maximum, Globals.SMTPSettings.Port));
            chkSSL.Checked = Globals.SMTPSettings.EnableSSL;
            txtUserName.Text = Globals.SMTPSettings.User;
            txtPassword.Text = Globals.SMTPSettings.Password;
            SetServerStatus();
        }

        /// <summary>
        /// The server, port and SSL are used only when mail goes through an SMTP server.
        /// </summary>
        private void SetServerStatus()
        {
            txtServer.Enabled = optSMTPServer.Checked;
            nudPort.Enabled = optSMTPServer.Checked;
            chkSSL.Enabled = optSMTPServer.Checked;
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Lets the user pick the saving folder
        /// </summary>
        private void btnSavingPath_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
            {
                folderBrowserDialog.SelectedPath = txtSavingPath.Text;
                if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
                {
                    txtSavingPath.Text = folderBrowserDialog.SelectedPath;
                }
            }
        }

        private void chkKeepHistory_CheckedChanged(object sender, EventArgs e)
        {
            nudDaysHistory.Enabled = chkKeepHistory.Checked;
        }

        private void optSMTPServer_CheckedChanged(object sender, EventArgs e)
        {
            SetServerStatus();
        }

        /// <summary>
        /// Shows the passwords of the accounts grid as stars
        /// </summary>
        private void dgAccounts_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == colPassword.Index && e.Value != null)
            {
                e.Value = new string('*', e.Value.ToString().Length);
                e.FormattingApplied = true;
            }
        }

        /// <summary>
        /// Hides the password while it is typed; the other columns share the same text box
        /// </summary>
        private void dgAccounts_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            TextBox textBox = e.Control as TextBox;
            if (textBox != null)
            {
                textBox.UseSystemPasswordChar = dgAccounts.CurrentCell.ColumnIndex == colPassword.Index;
            }
        }

        /// <summary>
        /// Saves and closes with OK if the values can be used, else tells why and stays open
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // A cell still in edit has not yet given its value to the grid.
            dgAccounts.EndEdit();
            if (!SaveSettings())
            {
                KryptonMessageBox.Show(ValidateSettings(), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            KryptonMessageBox.Show(Globals.ResourceManager.GetString("lblSettingsMsg_Text"), this.Text,
                MessageBoxButtons.OK, MessageBoxIcon.Information);
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Closes with Cancel
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        #endregion
    }
}
