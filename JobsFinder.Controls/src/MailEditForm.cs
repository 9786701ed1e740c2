using System;
using System.Net.Mail;
using System.Resources;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace JobsFinder.Utilities
{
    /// <summary>
    /// Asks for the recipients and a message for mailing jobs. To and Message are set after Send.
    /// </summary>
    public partial class MailEditForm : KryptonForm
    {
        private ResourceManager resourceManager;

        public string To { get; set; }

        public string Message { get; set; }

        /// <summary>
        /// Initializes a new instance of the MailEditForm
        /// </summary>
        public MailEditForm(ResourceManager resourceManager)
        {
            InitializeComponent();
            this.resourceManager = resourceManager;
            SetLanguage();

            To = string.Empty;
            Message = string.Empty;
        }

        /// <summary>
        /// Displays the form with the proper language
        /// </summary>
        private void SetLanguage()
        {
            this.Text = resourceManager.GetString("MailEditForm_Text");
            lblTo.Values.Text = resourceManager.GetString("lblTo_Text");
            lblMessage.Values.Text = resourceManager.GetString("lblMessage_Text");
            btnSend.Values.Text = resourceManager.GetString("btnSend_Text");
            btnCancel.Values.Text = resourceManager.GetString("btnCancel_Text");
        }

        /// <summary>
        /// Returns the resource key of the message that refuses the To text, or null if it is
        /// good. Several addresses may be separated by ',' or ';'.
        /// </summary>
        internal static string ValidateTo(string to)
        {
            string[] addresses = MailHelper.SplitAddresses(to);
            if (addresses.Length == 0)
            {
                return "EmptyTo";
            }
            foreach (string address in addresses)
            {
                try
                {
                    new MailAddress(address);
                }
                catch (FormatException)
                {
                    return "Mail_InvalidMailAddress";
                }
            }
            return null;
        }

        /// <summary>
        /// Closes with OK if the addresses are good, else tells why and stays open
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            string refusal = ValidateTo(txtTo.Text);
            if (refusal != null)
            {
                KryptonMessageBox.Show(resourceManager.GetString(refusal), "Jobs Finder",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            To = txtTo.Text;
            Message = txtMessage.Text;
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Closes with Cancel
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
