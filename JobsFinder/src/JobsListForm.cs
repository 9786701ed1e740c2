using ComponentFactory.Krypton.Toolkit;
using JobsFinder.BusinessEntities;
using JobsFinder.Controls;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace JobsFinder
{
    /// <summary>
    /// A jobs list: jobs dragged from another grid are dropped here and the list is saved as XML
    /// under SavingPath\JobLists, named after the list.
    /// </summary>
    public partial class JobsListForm : KryptonForm
    {
        #region Properties

        /// <summary>
        /// The list's name (its file name without .xml); null for a new list not saved yet.
        /// </summary>
        internal string ListName { get; private set; }

        /// <summary>
        /// The folder that holds the jobs lists (and the alerts' results)
        /// </summary>
        internal static string ListsFolder
        {
            get { return Path.Combine(Globals.SavingPath, "JobLists"); }
        }

        #endregion
        #region CTor

        /// <summary>
        /// Initializes a new instance of the JobsListForm
        /// </summary>
        /// <param name="openMode">NewMode for a new list, EditMode for a saved one</param>
        /// <param name="xmlFileName">The list's file name ("name.xml") in EditMode, else null</param>
        public JobsListForm(JobListOpenModes openMode, string xmlFileName)
        {
            InitializeComponent();
            SetLanguage();

            // The grid is set up here, before Load calls BuildList.
            dg.OpenMode = openMode;
            dg.Sites = Globals.Sites;
            dg.ResourceManager = Globals.ResourceManager;
            dg.SMTPSettings = Globals.SMTPSettings;
            dg.DisplayDetail += new DisplayJobHandler(ShowDetail);
            // JFGrid names these two items but leaves their clicks to the form.
            dg.mnuGrid.Items["mnuSaveList"].Click += new EventHandler(mnuSaveList_Click);
            dg.mnuGrid.Items["mnuLoadList"].Click += new EventHandler(mnuLoadList_Click);

            if (openMode == JobListOpenModes.EditMode)
            {
                // MainForm matches the window text plus ".xml" against the chosen file name.
                ListName = Path.GetFileNameWithoutExtension(xmlFileName);
                this.Text = ListName;
            }
        }

        #endregion
        #region Internal Methods

        /// <summary>
        /// The file of the list with the given name
        /// </summary>
        internal static string ListPath(string listName)
        {
            return Path.Combine(ListsFolder, listName + ".xml");
        }

        /// <summary>
        /// The resource key of the message refusing the name, or null when the name can be used
        /// </summary>
        internal static string CheckListName(string listName)
        {
            if (listName.Trim() == string.Empty)
            {
                return "EmptyListName";
            }
            if (File.Exists(ListPath(listName)))
            {
                return "AlreadyExists";
            }
            return null;
        }

        /// <summary>
        /// Adds the jobs of dropped data holding a List of Job; jobs already in the list are skipped
        /// </summary>
        internal void DropJobs(IDataObject data)
        {
            List<Job> jobs = data.GetData(typeof(List<Job>)) as List<Job>;
            if (jobs == null)
            {
                return;
            }
            foreach (Job job in jobs)
            {
                dg.AddNewJobRow(job);
            }
            dg.RefreshResults();
            dg.ResetSaveStatus();
        }

        /// <summary>
        /// Writes the list under the given name, which becomes the list's name
        /// </summary>
        internal void SaveList(string listName)
        {
            Directory.CreateDirectory(ListsFolder);
            dg.SaveJobsListAsXML(ListPath(listName));
            ListName = listName;
            this.Text = listName;
            dg.ResetSaveStatus();
        }

        /// <summary>
        /// Replaces the grid's jobs with those of a saved list ("name.xml"); the list keeps its
        /// own name, so it counts as changed
        /// </summary>
        internal void LoadList(string xmlFileName)
        {
            dg.ClearJobsList();
            dg.LoadListFromXML(Path.Combine(ListsFolder, xmlFileName));
            dg.ListChanged = true;
            dg.RefreshResults();
            dg.ResetSaveStatus();
        }

        #endregion
        #region Private Methods

        /// <summary>
        /// Displays the form with the proper language
        /// </summary>
        private void SetLanguage()
        {
            this.Text = Globals.ResourceManager.GetString("mnuNewJobsList_Text");
            tpList.Text = Globals.ResourceManager.GetString("tpList_Text");
            btnClose.Values.Text = Globals.ResourceManager.GetString("btnClose_Text");
            btnSave.Values.Text = Globals.ResourceManager.GetString("btnSave_Text");
            lblDragDropMsg.Values.Text = Globals.ResourceManager.GetString("lblDragDropMsg_Text");
        }

        /// <summary>
        /// Saves the list, asking a name first for a new list. Returns false when nothing was saved.
        /// </summary>
        private bool Save()
        {
            try
            {
                if (ListName != null)
                {
                    SaveList(ListName);
                    return true;
                }

                using (NameForm jobsListNameForm = new NameForm("JobsList_Text", "lblJobsListName_Text"))
                {
                    jobsListNameForm.Owner = this;
                    // A refused name shows its message and asks again.
                    while (jobsListNameForm.ShowDialog() == DialogResult.OK)
                    {
                        string refusal = CheckListName(jobsListNameForm.EnteredName);
                        if (refusal == null)
                        {
                            SaveList(jobsListNameForm.EnteredName);
                            return true;
                        }
                        KryptonMessageBox.Show(string.Format(Globals.ResourceManager.GetString(refusal), jobsListNameForm.EnteredName, ListsFolder),
                            this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
            }
            catch (Exception ex)
            {
                KryptonMessageBox.Show(ex.Message, "Jobs List", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }

        /// <summary>
        /// Shows the drag message only while the list is empty, and the row count on the tab
        /// </summary>
        private void SetResults()
        {
            lblDragDropMsg.Visible = (dg.Rows.Count == 0);
            tpList.Text = Globals.ResourceManager.GetString("tpList_Text") + " ( " + dg.Rows.Count.ToString() + " )";
        }

        /// <summary>
        /// Opens the job's or company's page in a detail tab and records the visit
        /// </summary>
        private void ShowDetail(object sender, DisplayDetailEventArgs e)
        {
            Globals.VisitedJobs.AddVisitedJob(e.Job, Globals.DaysHistory);
            DetailTabs.ShowDetail(tbJobs, null, e);
        }

        /// <summary>
        /// Ctrl+S saves the list, also before the grid's menu was ever opened
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Control | Keys.S))
            {
                Save();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion
        #region Event Handlers

        /// <summary>
        /// Builds the grid and, in EditMode, loads the list's file
        /// </summary>
        private void JobsListForm_Load(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                dg.BuildList();
                if (dg.OpenMode == JobListOpenModes.EditMode)
                {
                    dg.LoadListFromXML(ListPath(ListName));
                }
            }
            catch (Exception ex)
            {
                KryptonMessageBox.Show(ex.Message, "Jobs List", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
            SetResults();
            dg.ResetSaveStatus();
        }

        /// <summary>
        /// A changed list asks to be saved: Yes saves, No drops the changes, Cancel keeps the form open
        /// </summary>
        private void JobsListForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!dg.ListChanged)
            {
                return;
            }
            DialogResult result = KryptonMessageBox.Show(Globals.ResourceManager.GetString("SaveConfirmation"), this.Text,
                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (result == DialogResult.Cancel || (result == DialogResult.Yes && !Save()))
            {
                e.Cancel = true;
            }
        }

        private void dg_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = e.Data.GetDataPresent(typeof(List<Job>)) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        private void dg_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                DropJobs(e.Data);
            }
            catch (Exception ex)
            {
                KryptonMessageBox.Show(ex.Message, "Jobs List", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Save is enabled only while the list holds unsaved changes
        /// </summary>
        private void dg_SetSaveStatus(object sender, SetSaveStatusEventArgs e)
        {
            btnSave.Enabled = e.ListChanged;
        }

        private void dg_SetResults(object sender, EventArgs e)
        {
            SetResults();
        }

        private void mnuSaveList_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        /// <summary>
        /// Replaces the jobs with a list chosen in JobsListSelection
        /// </summary>
        private void mnuLoadList_Click(object sender, EventArgs e)
        {
            using (JobsListSelection jobsListSelection = new JobsListSelection())
            {
                jobsListSelection.Owner = this;
                if (jobsListSelection.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                try
                {
                    LoadList(jobsListSelection.XMLFileName);
                }
                catch (Exception ex)
                {
                    KryptonMessageBox.Show(ex.Message, "Jobs List", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// set focus on grid if form is activated
        /// </summary>
        private void JobsListForm_Activated(object sender, EventArgs e)
        {
            dg.Focus();
        }

        #endregion
    }
}
