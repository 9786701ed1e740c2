using ComponentFactory.Krypton.Toolkit;
using System;
using System.IO;
using System.Windows.Forms;

namespace JobsFinder
{
    /// <summary>
    /// Lists the saved jobs lists (SavingPath\JobLists\*.xml) and returns the chosen one
    /// </summary>
    public partial class JobsListSelection : KryptonForm
    {
        #region Properties

        /// <summary>
        /// The chosen list's file name, "name.xml"
        /// </summary>
        public string XMLFileName { get; private set; }

        #endregion
        #region CTor

        /// <summary>
        /// Initializes a new instance of the JobsListSelection
        /// </summary>
        public JobsListSelection()
        {
            InitializeComponent();
            SetLanguage();
        }

        #endregion
        #region Internal Methods

        /// <summary>
        /// Fills the view with the saved lists: name without .xml, last write time and size
        /// </summary>
        internal void FillLists()
        {
            lvLists.Items.Clear();
            if (!Directory.Exists(JobsListForm.ListsFolder))
            {
                return;
            }
            foreach (string file in Directory.GetFiles(JobsListForm.ListsFolder, "*.xml"))
            {
                FileInfo fileInfo = new FileInfo(file);
                ListViewItem item = new ListViewItem(Path.GetFileNameWithoutExtension(fileInfo.Name));
                item.SubItems.Add(fileInfo.LastWriteTime.ToString("dd.MM.yyyy HH:mm"));
                item.SubItems.Add(Math.Ceiling(fileInfo.Length / 1024.0).ToString() + " KB");
                item.Tag = fileInfo.Name;
                lvLists.Items.Add(item);
            }
        }

        /// <summary>
        /// Takes the selected list as XMLFileName; false when none is selected
        /// </summary>
        internal bool SelectList()
        {
            if (lvLists.SelectedItems.Count == 0)
            {
                return false;
            }
            XMLFileName = lvLists.SelectedItems[0].Tag.ToString();
            return true;
        }

        #endregion
        #region Private Methods

        /// <summary>
        /// Displays the form with the proper language
        /// </summary>
        private void SetLanguage()
        {
            this.Text = Globals.ResourceManager.GetString("OpenJobsList");
            colListName.Text = Globals.ResourceManager.GetString("colListName_Text");
            colDateTime.Text = Globals.ResourceManager.GetString("colDateTime_Text");
            colSize.Text = Globals.ResourceManager.GetString("colSize_Text");
            btnOpen.Values.Text = Globals.ResourceManager.GetString("btnOpen_Text");
            btnCancel.Values.Text = Globals.ResourceManager.GetString("btnCancel_Text");
        }

        #endregion
        #region Event Handlers

        private void JobsListSelection_Load(object sender, EventArgs e)
        {
            FillLists();
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            if (SelectList())
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        private void lvLists_DoubleClick(object sender, EventArgs e)
        {
            if (SelectList())
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        #endregion
    }
}
