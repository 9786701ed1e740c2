using ComponentFactory.Krypton.Toolkit;

namespace JobsFinder
{
    /// <summary>
    /// Asks the name under which something is saved: a filter (Save Filter As...) or a new jobs
    /// list.
    /// </summary>
    public partial class NameForm : KryptonForm
    {
        /// <summary>
        /// The name typed, without surrounding blanks.
        /// </summary>
        public string EnteredName
        {
            get { return txtName.Text.Trim(); }
        }

        /// <summary>
        /// The window's and the label's texts are the resources named by textKey and labelKey.
        /// </summary>
        public NameForm(string textKey, string labelKey)
        {
            InitializeComponent();
            SetLanguage(textKey, labelKey);
        }

        /// <summary>
        /// Displays the form with the proper language
        /// </summary>
        private void SetLanguage(string textKey, string labelKey)
        {
            this.Text = Globals.ResourceManager.GetString(textKey);
            lblName.Text = Globals.ResourceManager.GetString(labelKey);
            btnSave.Text = Globals.ResourceManager.GetString("btnSave_Text");
            btnCancel.Text = Globals.ResourceManager.GetString("btnCancel_Text");
        }
    }
}
