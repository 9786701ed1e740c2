using ComponentFactory.Krypton.Toolkit;
using JobsFinder.BusinessEntities;
using System;
using System.Windows.Forms;

namespace JobsFinder
{
    /// <summary>
    /// Lists the saved filters to choose the one to load (Load Filter...).
    /// </summary>
    public partial class FiltersListForm : KryptonForm
    {
        /// <summary>
        /// The name chosen, null when none is.
        /// </summary>
        public string FilterName
        {
            get { return lstFilters.SelectedItem as string; }
        }

        public FiltersListForm()
        {
            InitializeComponent();
            SetLanguage();

            foreach (JobsFilter filter in Globals.JobsFilters)
            {
                lstFilters.Items.Add(filter.Name);
            }
        }

        /// <summary>
        /// Displays the form with the proper language
        /// </summary>
        private void SetLanguage()
        {
            this.Text = Globals.ResourceManager.GetString("FiltersList_Text");
            btnLoad.Text = Globals.ResourceManager.GetString("btnLoad_Text");
            btnCancel.Text = Globals.ResourceManager.GetString("btnCancel_Text");
        }

        /// <summary>
        /// A double click loads the filter, as Load does.
        /// </summary>
        private void lstFilters_DoubleClick(object sender, EventArgs e)
        {
            if (lstFilters.SelectedItem != null)
            {
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
