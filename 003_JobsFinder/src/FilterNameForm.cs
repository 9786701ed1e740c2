using ComponentFactory.Krypton.Toolkit;

namespace JobsFinder
{
    /// <summary>
    /// Asks the name a filter is saved under (Save Filter As...).
    /// </summary>
    public partial class FilterNameForm : KryptonForm
    {
        /// <summary>
        /// The name as typed.
        /// </summary>
        public string FilterName
        {
            get { return txtFilterName.Text; }
        }

        public FilterNameForm()
        {
            InitializeComponent();
            SetLanguage();
        }

        /// <summary>
        /// Displays the form with the proper language
        /// </summary>
        private void SetLanguage()
        {
            this.Text = Globals.ResourceManager.GetString("FilterName_Text");
            lblFilterName.Text = Globals.ResourceManager.GetString("lblFilterName_Text");
            btnSave.Text = Globals.ResourceManager.GetString("btnSave_Text");
            btnCancel.Text = Globals.ResourceManager.GetString("btnCancel_Text");
        }
    }
}
