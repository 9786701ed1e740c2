/*
 * Main MDI window: its menus open child forms, and on a timer it runs each saved filter marked as
 * an alert against four job-site parsers. timerRunAlert_Tick builds the alert list. RunAlert
 * subscribes the selected parsers to one shared handler, starts them, and pumps messages until
 * CheckSearchStatus reports them finished. Parser events arrive in UpdateData and go through
 * UpdateLists onto the UI thread into the grid dg. SaveJobsList then writes that grid to an XML
 * file named after CurrentAlert and empties it before the next alert starts. The form also hides
 * to a tray icon when minimized, if that setting is on.
 */
using System;
using System.Resources;
using ComponentFactory.Krypton.Toolkit;
using JobsFinder.Controls;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using JobsFinder.Utilities;
using JobsFinder.BusinessEntities;
using System.Globalization;
using JobsFinder.Updater;

namespace JobsFinder
{
    public partial class MainForm : KryptonForm
    {      
        #region Attributes

        /// <summary>
        /// Collects rows from every parser for the alert being run; SaveJobsList writes and clears
        /// it after each alert, so it only ever holds one alert's jobs.
        /// </summary>
        JFGrid dg;
        /// <summary>
        /// One handler instance is shared by all four parsers, so RunAlert can detach it from every
        /// parser before attaching it only to the sites the current alert selects.
        /// </summary>
        UpdateDataHandler updateDataHandler;

        /// <summary>
        /// Signature matching UpdateLists, used to re-call it on the UI thread when a parser raises
        /// its event from another thread.
        /// </summary>
        private delegate void FillGridCallback(List<Job> jobsList);

        /// <summary>
        /// Read by UpdateLists for the search interval and by SaveJobsList for the file name; it
        /// must point at the alert being run before its parsers start.
        /// </summary>
        private JobsFilter CurrentAlert;
        private MyJobParser spMyJob;
        private eJobsParser speJobs;
        private romJobParser spromJob;
        private wowjobParser spwowjob;

        /// <summary>
        /// Rebuilt on every alert timer tick; iAlert is the index of the alert currently running in
        /// it.
        /// </summary>
        private List<JobsFilter> Alerts;
        private int iAlert;

        #endregion
        #region CTor

        public MainForm()
        {
            // Must run before SetLanguage, which writes into the menu items created here.
            InitializeComponent();

            SetLanguage();
            
            dg = new JFGrid();
            // The grid shares the global site list and strings; BuildList is called once, after
            // both are assigned.
            dg.Sites = Globals.Sites;
            dg.ResourceManager = Globals.ResourceManager;            
            dg.BuildList();

            // Globals.Sites is indexed by the SiteId value cast to int, so the list order has to
            // match that enum.
            spMyJob = new MyJobParser(Globals.Sites[(int)SiteId.MyJob].Url);
            speJobs = new eJobsParser(Globals.Sites[(int)SiteId.eJobs].Url);
            spromJob = new romJobParser(Globals.Sites[(int)SiteId.romjob].Url);
            spwowjob = new wowjobParser(Globals.Sites[(int)SiteId.Wowjob].Url);

            updateDataHandler = new UpdateDataHandler(UpdateData);

        }

     
        #endregion
        #region Private Methods


        /// <summary>
        /// Replaces the designer's menu captions with strings for the current culture;
        /// mnuApplicationSettings_Click calls it again after the culture changes. The tray Exit
        /// item reuses the key of the File Exit item.
        /// </summary>
        private void SetLanguage()
        {
            mnuFile.Text = Globals.ResourceManager.GetString("mnuFile_Text");
            mnuJobsSearch.Text = Globals.ResourceManager.GetString("mnuJobsSearch_Text");
            mnuNewJobsList.Text = Globals.ResourceManager.GetString("mnuNewJobsList_Text");
            mnuOpenJobsList.Text = Globals.ResourceManager.GetString("mnuOpenJobsList_Text");
            mnuExit.Text = Globals.ResourceManager.GetString("mnuExit_Text");
                        
            mnuApplicationSettings.Text = Globals.ResourceManager.GetString("mnuApplicationSettings_Text");
            mnuSettings.Text = Globals.ResourceManager.GetString("mnuSettings_Text");
            mnuWindow.Text = Globals.ResourceManager.GetString("mnuWindow_Text");
            mnuHorizontal.Text = Globals.ResourceManager.GetString("mnuHorizontal_Text");
            mnuVertical.Text = Globals.ResourceManager.GetString("mnuVertical_Text");
            mnuCascade.Text = Globals.ResourceManager.GetString("mnuCascade_Text");

            mnuHelp.Text = Globals.ResourceManager.GetString("mnuHelp_Text");
            mnuAbout.Text = Globals.ResourceManager.GetString("mnuAbout_Text");
            mnuNotifyExit.Text = Globals.ResourceManager.GetString("mnuExit_Text");
            mnuNotifyShow.Text = Globals.ResourceManager.GetString("mnuNotifyShow_Text");
            mnuCheckForUpdates.Text = Globals.ResourceManager.GetString("mnuCheckForUpdates_Text");

        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void mnuJobsSearch_Click(object sender, EventArgs e)
        {
            // A new search window is opened on every click, even if one is already open.
            JobsSearchForm jobsSearchForm = new JobsSearchForm();            
            jobsSearchForm.MdiParent = this;
            jobsSearchForm.WindowState = FormWindowState.Maximized;
            jobsSearchForm.Show();
        }

        private void mnuHorizontal_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.TileHorizontal);
        }

        private void mnuVertical_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.TileVertical);
        }

        private void mnuCascade_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.Cascade);
        }

        private void mnuAbout_Click(object sender, EventArgs e)
        {
            // ShowDialog returns once the dialog closes, and the form is then disposed here.
            AboutForm aboutForm = new AboutForm();            
            aboutForm.ShowDialog();
            aboutForm.Close();
            aboutForm.Dispose();
        }

        /// <summary>
        /// Allows only one JobsListForm, found by its Name; a second request just shows a message.
        /// </summary>
        private void mnuNewJobsList_Click(object sender, EventArgs e)
        {
            KryptonForm jobsListResult = GetForm("JobsListForm");

            if (jobsListResult != null)
            {
                KryptonMessageBox.Show(Globals.ResourceManager.GetString("OpenJobsList"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                KryptonForm jobsFinderResult = GetForm("JobsSearchForm");

                if (jobsFinderResult != null)
                {
                    // An open search form is restored from maximized so that it and the new list
                    // can be tiled side by side below.
                    jobsFinderResult.WindowState = FormWindowState.Normal;
                }

                JobsListForm jobsListForm = new JobsListForm(JobListOpenModes.NewMode, null);
                jobsListForm.MdiParent = this;
                jobsListForm.Show();

                if (jobsFinderResult != null)
                {
                    jobsFinderResult.Activate();
                    this.LayoutMdi(MdiLayout.TileVertical);
                }
            }            
        }

        /// <summary>
        /// Returns the first MDI child whose Name equals formName, or null. Every child is cast to
        /// KryptonForm, so a child of any other form type makes the cast throw.
        /// </summary>
        private KryptonForm GetForm(string formName)
        {
            KryptonForm myForm;            

            foreach (Form frm in this.MdiChildren)
            {
                myForm = (KryptonForm)frm;

                if (myForm.Name == formName)
                {
                    return myForm;                    
                }
            }

            return null;            
        }

        private void mnuOpenJobsList_Click(object sender, EventArgs e)
        {
            // The selection dialog is disposed on both paths; Cancel or close returns without
            // opening anything.
            string fileName = "";

            JobsListSelection jobsListSelection = new JobsListSelection();            
            jobsListSelection.Owner = this;
            DialogResult dr = jobsListSelection.ShowDialog();

            if (dr == DialogResult.OK)
            {
                fileName = jobsListSelection.XMLFileName;                
                
                jobsListSelection.Close();
                jobsListSelection.Dispose();
            }
            else
            {
                jobsListSelection.Close();
                jobsListSelection.Dispose();
                return;
            }

            // A list whose form Text plus ".xml" equals the chosen name is already open: for
            // example, a child titled "Sales" matches "Sales.xml", and nothing new opens.
            foreach (Form frm in this.MdiChildren)
            {
                if ((frm.Text + ".xml") == fileName)
                {
                    return;
                }
            }

            JobsListForm jobsListForm = new JobsListForm(JobListOpenModes.EditMode, fileName);
            jobsListForm.MdiParent = this;
            jobsListForm.WindowState = FormWindowState.Maximized;
            jobsListForm.Show();

        }
        
        private void mnuApplicationSettings_Click(object sender, EventArgs e)
        {
            // Captured before the dialog so a language change can be detected once it closes.
            CultureInfo CurrCulture = Globals.Culture;            

            ApplicationSettingsForm applicationSettingsForm = new ApplicationSettingsForm();            
            applicationSettingsForm.Owner = this;
            DialogResult dr = applicationSettingsForm.ShowDialog();

            if (dr == DialogResult.OK)
            {
                this.Cursor = Cursors.WaitCursor;
                
                if (CurrCulture.Name != Globals.Culture.Name)
                {
                    SetLanguage();
                    Globals.LoadDataByLanguage();                    
                }

                // The timer is turned off and on again so the new interval takes effect: a
                // CheckInterval of 5 minutes gives 5 * 60 * 1000 = 300000 ms.
                timerRunAlert.Enabled = false;
                timerRunAlert.Interval = Globals.CheckInterval * 60 * 1000;
                timerRunAlert.Enabled = true;

                this.Cursor = Cursors.Default;
            }

            applicationSettingsForm.Close();
            applicationSettingsForm.Dispose();
        }       
        
        private void MainForm_Load(object sender, EventArgs e)
        {
            // Data refresh runs every 1800000 ms (30 minutes), as set in the designer; the alert
            // timer uses the user's CheckInterval in minutes.
            timerUpdateData.Enabled = true;

            timerRunAlert.Interval = Globals.CheckInterval * 60 * 1000;
            timerRunAlert.Enabled = true;

            JobsSearchForm jobsSearchForm = new JobsSearchForm();            
            jobsSearchForm.MdiParent = this;
            jobsSearchForm.WindowState = FormWindowState.Maximized;            
            jobsSearchForm.Show();
        }
                
        private void mnuTutorials_Click(object sender, EventArgs e)
        {
            // A failure to start the browser is ignored without telling the user.
            try
            {
                Process.Start("http://tutorial-site.example/tutorial");
            }
            catch                
            {
            }
        }
                      

        private void timerUpdateData_Tick(object sender, EventArgs e)
        {
            Globals.StartUpdateData();
        }

        /// <summary>
        /// Runs on every resize, including minimize, restore and maximize.
        /// </summary>
        private void MainForm_Resize(object sender, EventArgs e)
        {
            ShowNotifyIcon(Globals.UseTrayIconYN);
        }

        private void ShowNotifyIcon(bool useTrayIcon)
        {
            // With the tray option off, the icon's visibility is never changed here.
            if (!useTrayIcon)
                return;

            if (this.WindowState == FormWindowState.Minimized)
            {
                notifyIcon.Visible = true;
                notifyIcon.ShowBalloonTip(3000, this.ProductName + " " + this.ProductVersion, Globals.ResourceManager.GetString("BallonTip_Text"), ToolTipIcon.Info);
                // Hidden while minimized, the form can only come back through the tray icon's
                // double-click or its Show menu item.
                this.Hide();
            }
            else
            {
                notifyIcon.Visible = false;
            }
        }

        private void notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ShowJobsFinder();
            
        }

        private void ShowJobsFinder()
        {
            this.ShowInTaskbar = true;
            // The form is shown first and then maximized, which also brings it back from the
            // minimized state.
            this.Show();
            this.WindowState = FormWindowState.Maximized;
        }
        
        private void mnuNotifyShow_Click(object sender, EventArgs e)
        {
            ShowJobsFinder();
        }

        private void mnuNotifyExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Alerts

        private void RunAlert(JobsFilter alert)
        {
            bool allSitesDone = false;

            // Stops ticks during the long DoEvents loops below, so a second alert run cannot start
            // inside this one; it is enabled again only after the last alert.
            timerRunAlert.Enabled = false;

            spMyJob.UpdateData -= updateDataHandler;
            speJobs.UpdateData -= updateDataHandler;
            spromJob.UpdateData -= updateDataHandler;
            spwowjob.UpdateData -= updateDataHandler;

            if (alert.MyJobYN)
            {
                StartSearch(spMyJob, alert);
            }

            if (alert.eJobsYN)
            {
                StartSearch(speJobs, alert);
            }

            if (alert.RomJobYN)
            {
                StartSearch(spromJob, alert);
            }

            if (alert.WowJobYN)
            {
                StartSearch(spwowjob, alert);
            }

            // Busy-waits on the UI thread while pumping messages, so parser events and marshalled
            // UpdateLists calls keep being handled.
            while (!allSitesDone)
            {
                Application.DoEvents();
                allSitesDone = CheckSearchStatus();
            }

            SaveJobsList();
            
            // Each following alert runs through a recursive call, so N alerts nest N calls deep
            // before the timer is restarted.
            iAlert++;

            if (iAlert < Alerts.Count)
            {
                CurrentAlert = Alerts[iAlert];
                RunAlert(CurrentAlert);
            }
            else
            {
                timerRunAlert.Interval = Globals.CheckInterval * 60 * 1000;
                timerRunAlert.Enabled = true;

                // The finish balloon appears only when the tray option is on and the window is
                // minimized.
                if (Globals.UseTrayIconYN && this.WindowState == FormWindowState.Minimized)
                {
                    notifyIcon.ShowBalloonTip(3000, this.ProductName + " " + this.ProductVersion, Globals.ResourceManager.GetString("RunAlert_Text"), ToolTipIcon.Info);
                }
            }
        }

        private void StartSearch(SiteParser parser, JobsFilter alert)
        {
            // The previous alert's search of this site ends on this thread (RunWorkerCompleted);
            // until then StartSearchJobs would start nothing and the alert would save no jobs.
            while (parser.Running)
            {
                Application.DoEvents();
            }

            // The handler is attached only after the previous run has ended, and Filter is set
            // before the search starts, so the parser searches with this alert's settings.
            parser.UpdateData += updateDataHandler;
            parser.Filter = alert;
            parser.StartSearchJobs();
        }

        /// <summary>
        /// A parser that is not running counts as finished, and a running one must report Done. For
        /// example, MyJob idle and eJobs running with Done false gives true &amp;&amp; false =
        /// false. An alert that started no site therefore finishes at once.
        /// </summary>
        private bool CheckSearchStatus()
        {
            bool ret = false;

            if (spMyJob.Running)
                ret = spMyJob.Done;
            else
                ret = true;

            if (speJobs.Running)
                ret = ret && speJobs.Done;

            if (spromJob.Running)
                ret = ret && spromJob.Done;

            if (spwowjob.Running)
                ret = ret && spwowjob.Done;

            return ret;            
        }

        private void UpdateData(object sender, UpdateDataEventArgs e)
        {
            // Events with a null or empty list add nothing.
            if (e.ArrNewJobs != null && e.ArrNewJobs.Count > 0)
            {
                UpdateLists(e.ArrNewJobs);
            }
        }

        private void UpdateLists(List<Job> newJobsList)
        {           
            // Invoke blocks the calling thread until the UI thread has added the rows, then
            // re-enters this method on the UI thread.
            if (this.InvokeRequired)
            {
                FillGridCallback cb = new FillGridCallback(UpdateLists);
                this.Invoke(cb, new object[] { newJobsList });
            }
            else
            {
                DateTime dtJobDate, dtNow;

                foreach (Job job in newJobsList)
                {
                    // An interval key of 0 keeps only jobs dated today; both sides compare with no
                    // time part. A job.Date that JFGrid.ParseDate cannot read throws here.
                    if (CurrentAlert.SearchInterval.Key == 0)
                    {
                        dtJobDate = JFGrid.ParseDate(job.Date, "dd.MM.yyyy");
                        dtNow = DateTime.Now.Date;

                        if (dtJobDate != dtNow)
                        {
                            continue;
                        }
                    }

                    dg.AddNewJobRow(job);                                        
                }
            }
        }

        private void timerRunAlert_Tick(object sender, EventArgs e)
        {
            // Alerts switched off only skip this run; the timer keeps ticking and checks again
            // next time.
            if (Globals.DeactivateAlerts)
                return;

            iAlert = 0;
            Alerts = new List<JobsFilter>();
            
            foreach (JobsFilter filter in Globals.JobsFilters)
            {
                // Only filters with AlertYN set become alerts; the one named exactly "default" is
                // skipped.
                if (filter.AlertYN && filter.Name != "default")
                {
                    Alerts.Add(filter);
                }
            }

            if (Alerts.Count > 0)
            {
                CurrentAlert = Alerts[iAlert];
                RunAlert(CurrentAlert);
            }

        }

        private void SaveJobsList()
        {
            // The name joins the alert name and the current day, month, year, hour, minute and
            // second with no padding or separators between the numbers.
            string fileName = CurrentAlert.Name + "_" + DateTime.Now.Day.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Year.ToString() +
                        DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + DateTime.Now.Second.ToString() + ".xml";

            try
            {
                if (!Directory.Exists(Path.Combine(Globals.SavingPath, "JobLists")))
                {
                    Directory.CreateDirectory(Path.Combine(Globals.SavingPath, "JobLists"));
                }

                string xmlJobFile = Path.Combine(Globals.SavingPath, "JobLists", fileName);
                dg.SaveJobsListAsXML(xmlJobFile);

                // The grid is cleared only after a successful save; if saving throws, its rows
                // stay and are written with the next alert's file.
                dg.ClearJobsList();
            }
            catch (Exception ex)
            {
                KryptonMessageBox.Show(ex.Message, "Jobs List", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        #endregion

        /// <summary>
        /// Asks only the parsers that are still running to stop.
        /// </summary>
        private void StopSearch()
        {
            if (spMyJob.Running)
            {
                spMyJob.Stop();
            }

            if (speJobs.Running)
            {
                speJobs.Stop();
            }

            if (spromJob.Running)
            {
                spromJob.Stop();
            }

            if (spwowjob.Running)
            {
                spwowjob.Stop();
            }
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs for every close path, including both Exit items and the close after an update
            // starts: searches stop first, then the visited jobs are saved.
            StopSearch();

            Globals.VisitedJobs.Save();            
        }

        private void mnuCheckForUpdates_Click(object sender, EventArgs e)
        {
            try
            {
                // The static Updater is set up from the application settings and the startup
                // folder before any check is made.
                Updater.Updater.ServerName = Properties.Settings.Default.DownloadServer;
                Updater.Updater.SetupFileName = Properties.Settings.Default.SetupFileName;
                Updater.Updater.ApplicationPath = Application.StartupPath;
                bool thereAreNewFiles = Updater.Updater.CheckForUpdate();

                if (!thereAreNewFiles)
                {
                    KryptonMessageBox.Show(Globals.ResourceManager.GetString("Update_NoVersionAvailable"), "Jobs Finder", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                Updater.Updater.ShowUpdateInfo(true);

                // When the user accepts, the update is started and this form closes, which runs
                // MainForm_FormClosing.
                if (Updater.Updater.UserAccept)
                {
                    Updater.Updater.UpdateVersion();
                    this.Close();
                }
                
            }
            catch (Exception ex)
            {
                KryptonMessageBox.Show(ex.Message, "Jobs Finder", MessageBoxButtons.OK, MessageBoxIcon.Error);                
            }
        }

        private void mnuJobsHistory_Click(object sender, EventArgs e)
        {
            // Like the search window, a new history window is opened on every click.
            JobsHistoryForm jobHistory = new JobsHistoryForm(JobListOpenModes.HistoryMode);
            jobHistory.MdiParent = this;
            jobHistory.WindowState = FormWindowState.Maximized;
            jobHistory.Show();
        }
                    
        #endregion                
    }
}
