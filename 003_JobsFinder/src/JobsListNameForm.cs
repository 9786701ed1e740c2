using ComponentFactory.Krypton.Toolkit;
using System;

namespace JobsFinder
{
    /// <summary>
    /// Asks the name under which a new jobs list is saved
    /// </summary>
    public partial class JobsListNameForm : KryptonForm
    {
        #region Properties

        /// <summary>
        /// The name typed, without surrounding blanks
        /// </summary>
        internal string ListName
        {
            get { return txtJobsListName.Text.Trim(); }
        }

        #endregion
        #region CTor

        /// <summary>
        /// Initializes a new instance of the JobsListNameForm
        /// </summary>
        public JobsListNameForm()
        {
            InitializeComponent();
            SetLanguage();
        }

        #endregion
        #region Private Methods

        /// <summary>
        /// Displays the form with the proper language
        /// </summary>
        private void SetLanguage()
        {
            this.Text = Globals.ResourceManager.GetString("JobsList_Text");
            lblJobsListName.Values.Text = Globals.ResourceManager.GetString("lblJobsListName_Text");
            btnSave.Values.Text = Globals.ResourceManager.GetString("btnSave_Text");
            btnCancel.Values.Text = Globals.ResourceManager.GetString("btnCancel_Text");
        }

        #endregion
    }
}
