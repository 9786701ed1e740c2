using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace JobsFinder
{
    /// <summary>
    /// Shows the product's name and version, what it does and the donation note. Close returns
    /// DialogResult.Cancel.
    /// </summary>
    public partial class AboutForm : KryptonForm
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the AboutForm
        /// </summary>
        public AboutForm()
        {
            InitializeComponent();
            SetLanguage();

            lblProduct.Values.Text = Application.ProductName;
            lblVersion.Values.Text = Application.ProductVersion;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Displays the form with the proper language
        /// </summary>
        private void SetLanguage()
        {
            this.Text = Globals.ResourceManager.GetString("About_Text");
            lblAboutMsg.Values.Text = Globals.ResourceManager.GetString("lblAboutMsg_Text");
            lblDonateMsg.Values.Text = Globals.ResourceManager.GetString("lblDonateMsg_Text");
            btnClose.Values.Text = Globals.ResourceManager.GetString("btnClose_Text");
        }
        #endregion
    }
}
