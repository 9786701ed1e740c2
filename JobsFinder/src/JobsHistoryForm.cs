using ComponentFactory.Krypton.Toolkit;
using JobsFinder.BusinessEntities;
using JobsFinder.Controls;
using JobsFinder.Utilities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace JobsFinder
{
    public partial class JobsHistoryForm : KryptonForm
    {
        private string ListName { get; set; }

        private string XMLFileName { get; set; }

        /// <summary>
        /// Initializes a new instance of the JobsHistoryForm
        /// </summary>
        /// <param name="openMode">Provdes the dg with the OpenMode</param>
        public JobsHistoryForm(JobListOpenModes openMode)
        {
            InitializeComponent();
            // SetLanguage runs after InitializeComponent because it writes to the designer's
            // controls.
            SetLanguage();

            //dg options
            dg.OpenMode = openMode;
            // The grid is set up here, before Load calls BuildList and LoadList.
            dg.Sites = Globals.Sites;
            dg.DisplayDetail += new DisplayJobHandler(ShowDetail);
            dg.ResourceManager = Globals.ResourceManager;
            dg.SMTPSettings = Globals.SMTPSettings;

            lblListName.Text = Globals.ResourceManager.GetString("JobsHistory_Text");
        }

        /// <summary>
        /// Deals with events handled by ShowDetail in a dg
        /// </summary>
        private void ShowDetail(object sender, DisplayDetailEventArgs e)
        {
            DetailTabs.ShowDetail(tbJobs, mnuDetailTabPage, e);
        }

        /// <summary>
        /// Closes the currently open tab
        /// </summary>
        private void CloseTab()
        {
            // Callers never pass Visited Jobs: the menu is cancelled on that page and its header
            // has no close button.
            tbJobs.TabPages.Remove(tbJobs.SelectedTab);
        }

        /// <summary>
        /// Displays the form with the proper language
        /// </summary>
        private void SetLanguage()
        {
            this.Text = Globals.ResourceManager.GetString("JobsHistory_Text");
            btnClose.Text = Globals.ResourceManager.GetString("btnClose_Text");
            tpVisitedJobs.Text = Globals.ResourceManager.GetString("tpVisitedJobs_Text");
            mnuClose.Text = Globals.ResourceManager.GetString("mnuClose_Text");
            mnuViewInBrowser.Text = Globals.ResourceManager.GetString("mnuViewInBrowser_Text");
            mnuCloseAll.Text = Globals.ResourceManager.GetString("mnuCloseAll_Text");
            mnuCloseAllButThis.Text = Globals.ResourceManager.GetString("mnuCloseAllButThis_Text");
        }

        /// <summary>
        /// Handles the loading of the form
        /// </summary>
        private void JobsHistoryForm_Load(object sender, EventArgs e)
        {
            // These values replace the designer's tab size of 77 by 25.
            tbJobs.ItemSize = new Size(120, 35);
            tbJobs.SizeMode = TabSizeMode.Fixed;
            tbJobs.ShowToolTips = true;
            tbJobs.AllowNavigatorButtons = true;

            // SelectedIndexChanged does not fire for the first selection, so the close button
            // state is set here.
            SetCloseStatus();
            
            // A load failure is shown rather than thrown, so the form still opens. The cursor is
            // reset in finally in either case.
            try
            {
                // set wait cursor
                Cursor.Current = Cursors.WaitCursor;

                // put jobs in a data grid
                dg.BuildList();
                dg.LoadList(Globals.VisitedJobs);

                // The tab shows the row count, for example "Visited Jobs ( 12 )". dg_SetResults
                // keeps the same format.
                tpVisitedJobs.Text = Globals.ResourceManager.GetString("tpVisitedJobs_Text") + " ( " + dg.Rows.Count.ToString() + " )";
            }
            catch (Exception ex)
            {
                KryptonMessageBox.Show(ex.Message, "Jobs List",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // restore default cursor
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Closes the form
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// set focus on grid if form is activated
        /// </summary>
        private void JobsHistoryForm_Activated(object sender, EventArgs e)
        {
            dg.Focus();
        }

        /// <summary>
        /// Cancel opening if Visit job tab is selected
        /// </summary>
        private void mnuDetailTabPage_Opening(object sender, CancelEventArgs e)
        {
            // Cancelling here keeps the Close and View in Browser items away from the list page.
            if (tbJobs.SelectedTab == tpVisitedJobs)
            { e.Cancel = true; }
        }

        /// <summary>
        /// Selects a tab if context menu is opened
        /// </summary>
        private void tbJobs_MouseDown(object sender, MouseEventArgs e)
        {
            TabPage tp = null;
            if (e.Button == MouseButtons.Right)
            {
                tp = GetTabFromLocation(e.Location);
            }
            if (tp != null)
            {
                tbJobs.SelectedTab = tp;
            }
        }

        /// <summary>
        /// Gets a tab from the location
        /// </summary>
        private TabPage GetTabFromLocation(Point loc)
        {
            TabPage tpToReturn = null;
            for (int i = 0; i < tbJobs.TabPages.Count; i++)
            {
                if (tbJobs.GetTabRect(i).Contains(loc))
                {
                    tpToReturn = tbJobs.TabPages[i];
                    break;
                }
            }
            return tpToReturn;
        }

        /// <summary>
        /// Opens the current url in a browser
        /// </summary>
        private void mnuViewInBrowser_Click(object sender, EventArgs e)
        {
            string url = string.Empty;
            if (tbJobs.SelectedTab.Controls["txtUrl"] != null)
            {
                url = (tbJobs.SelectedTab.Controls["txtUrl"] as KryptonTextBox).Text;
                // Process.Start passes the URL to the shell, which opens it in the default
                // browser.
                System.Diagnostics.Process.Start(url);
            }
        }

        /// <summary>
        /// Closes the current tab using context menu item
        /// </summary>
        private void mnuClose_Click(object sender, EventArgs e)
        {
            CloseTab();
        }

        /// <summary>
        /// Closes all detail tabs after "Visited Jobs"
        /// </summary>
        private void mnuCloseAll_Click(object sender, EventArgs e)
        {
            // Removing from the end keeps the lower indexes valid. The loop stops before 0, so
            // Visited Jobs stays.
            for (int i = tbJobs.TabPages.Count - 1; i > 0; i--)
            {
                tbJobs.TabPages.Remove(tbJobs.TabPages[i]);
            }
        }

        /// <summary>
        /// Sets focus and close button to reflect selected tab
        /// </summary>
        private void tbJobs_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selection can be null while tab pages are being removed.
            if (tbJobs.SelectedTab == null)
            { return; }

            if (tbJobs.SelectedTab == tpVisitedJobs)
            {
                dg.Focus();
            }
            else
            {
                // Any tab other than Visited Jobs is a detail page built by ShowDetail, so the
                // lookup expects that layout.
                tbJobs.SelectedTab.Controls["pnlDetail"].Controls["wbDetail"].Focus();
            }

            SetCloseStatus();
        }

        /// <summary>
        /// Selects a neighbouring tab when a tab is removed
        /// </summary>
        private void tbJobs_ControlRemoved(object sender, ControlEventArgs e)
        {
            int currentindex = tbJobs.TabPages.IndexOf(e.Control as TabPage);
            // After a removal it prefers the next page and falls back to the previous one.
            if ((currentindex + 1) < tbJobs.TabPages.Count)
            {
                tbJobs.SelectedTab = tbJobs.TabPages[currentindex + 1];
            }
            else
            {
                tbJobs.SelectedTab = tbJobs.TabPages[currentindex - 1];
            }
        }

        /// <summary>
        /// Sets the visibility of the close button
        /// </summary>
        private void SetCloseStatus()
        {
            if (tbJobs.SelectedTab == null)
            {
                return;
            }

            // Hiding the header close button on Visited Jobs keeps the list tab from being closed.
            tbJobs.AllowCloseButton = ((tbJobs.SelectedTab == tpVisitedJobs) ? false : true);
        }

        /// <summary>
        /// Closes all detail pages after "Visited Jobs" tab but the current tab
        /// </summary>
        private void mnuCloseAllButThis_Click(object sender, EventArgs e)
        {
            TabPage tp = tbJobs.SelectedTab;
            // Each removal raises ControlRemoved, which moves the selection.
            for (int i = tbJobs.TabPages.Count - 1; i > 0; i--)
            {
                if (tbJobs.TabPages[i] != tp)
                {
                    tbJobs.TabPages.Remove(tbJobs.TabPages[i]);
                }
            }
            // This restores the tab the menu was opened on after those moves.
            tbJobs.SelectedTab = tp;
        }

        /// <summary>
        /// Closes the dialog box
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Handling the SetResults
        /// </summary>
        private void dg_SetResults(object sender, EventArgs e)
        {
            tpVisitedJobs.Text = Globals.ResourceManager.GetString("tpVisitedJobs_Text") + " ( " + dg.Rows.Count.ToString() + " )";
        }

        private void dg_MouseDown(object sender, MouseEventArgs e)
        {
            // The grid's Load List item is hidden again on every mouse down, so it never shows in
            // this form.
            dg.mnuGrid.Items["mnuLoadList"].Visible = false;
        }
    }
}
