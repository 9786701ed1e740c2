using ComponentFactory.Krypton.Toolkit;
using JobsFinder.BusinessEntities;
using JobsFinder.Controls;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace JobsFinder
{
    /// <summary>
    /// The program's main screen: the search filter on the left; on the right the jobs the ticked
    /// sites return, with their detail tabs. Each search is kept as the saved filter "default",
    /// which the form opens with.
    /// </summary>
    public partial class JobsSearchForm : KryptonForm
    {
        #region Fields

        private const string DefaultFilterName = "default";

        private delegate void AddJobsCallback(List<Job> jobsList);

        private UpdateDataHandler updateDataHandler;
        private string filterName;

        /// <summary>
        /// The form's own parsers and the check boxes that tick them, both in Globals.Sites order.
        /// </summary>
        private SiteParser[] parsers;
        private CheckBox[] siteCheckBoxes;
        #endregion

        #region Properties

        /// <summary>
        /// The saved filter the form shows, which Save Filter replaces; null when it shows none.
        /// </summary>
        internal string FilterName
        {
            get { return filterName; }
            private set { filterName = value; }
        }

        /// <summary>
        /// True from a search's start until every parser it started is done.
        /// </summary>
        internal bool Searching
        {
            get { return timerSearch.Enabled; }
        }
        #endregion

        #region Constructors

        public JobsSearchForm()
        {
            InitializeComponent();
            // SetLanguage runs after InitializeComponent because it writes to the designer's
            // controls.
            SetLanguage();

            // The grid is set up before BuildList, which reads ResourceManager and OpenMode.
            dg.OpenMode = JobListOpenModes.NonListMode;
            dg.Sites = Globals.Sites;
            dg.ResourceManager = Globals.ResourceManager;
            dg.SMTPSettings = Globals.SMTPSettings;
            dg.DisplayDetail += new DisplayJobHandler(ShowDetail);
            dg.BuildList();
            SetResultsText();

            // Parsers are bound to Globals.Sites by position, as in MainForm.
            parsers = new SiteParser[] { new MyJobParser(Globals.Sites[(int)SiteId.MyJob].Url), new eJobsParser(Globals.Sites[(int)SiteId.eJobs].Url),
                new romJobParser(Globals.Sites[(int)SiteId.romjob].Url), new wowjobParser(Globals.Sites[(int)SiteId.Wowjob].Url), new hipoParser(Globals.Sites[(int)SiteId.Hipo].Url) };
            siteCheckBoxes = new CheckBox[] { chkMyJob, chkeJobs, chkRomJob, chkWowJob, chkHipo };
            updateDataHandler = new UpdateDataHandler(UpdateData);

            LoadLists();
            JobsFilter lastSearch = Globals.JobsFilters.Find(delegate(JobsFilter filter) { return filter.Name == DefaultFilterName; });
            SetFilter(lastSearch != null ? lastSearch : new JobsFilter(Globals.Sites));
        }
        #endregion

        #region Internal Methods

        /// <summary>
        /// The resource key of the reason a search is refused (no site ticked, a city that is none
        /// of the list), or null.
        /// </summary>
        internal string ValidateSearch()
        {
            if (!Array.Exists(siteCheckBoxes, delegate(CheckBox siteCheckBox) { return siteCheckBox.Checked; }))
            {
                return "NoJobSiteSelected";
            }
            return ValidateLocation();
        }

        /// <summary>
        /// Saves the form's filter as "default" and starts the parser of each ticked site on it,
        /// into an emptied grid. Returns the resource key of a refusal, or null.
        /// </summary>
        internal string SearchJobs()
        {
            string refusal = ValidateSearch();
            if (refusal != null)
            {
                return refusal;
            }

            JobsFilter filter = GetFilter();
            filter.Name = DefaultFilterName;
            PutFilter(filter);

            dg.ClearJobsList();
            SetResultsText();
            for (int i = 0; i < parsers.Length; i++)
            {
                if (siteCheckBoxes[i].Checked)
                {
                    StartSearch(parsers[i], filter);
                }
            }

            // The timer polls the parsers; Search waits until they are all done.
            btnSearch.Enabled = false;
            lblInitializationMsg.Visible = true;
            timerSearch.Start();
            return null;
        }

        /// <summary>
        /// Ends the search (Search enabled again, message hidden) once every parser it started is
        /// done; a parser that was never started counts as done.
        /// </summary>
        internal void CheckSearchStatus()
        {
            foreach (SiteParser parser in parsers)
            {
                if (parser.Running && !parser.Done)
                {
                    return;
                }
            }
            timerSearch.Stop();
            lblInitializationMsg.Visible = false;
            btnSearch.Enabled = true;
        }

        /// <summary>
        /// A filter built from the controls, with clones of the global entries. No domain ticked
        /// gives the domain "Toate", an empty city "Toate orasele" (both Key 0), so the parsers
        /// still have a domain and a city to search.
        /// </summary>
        internal JobsFilter GetFilter()
        {
            JobsFilter filter = new JobsFilter(Globals.Sites);
            filter.Keyword = txtKeyword.Text;
            foreach (Domain domain in clbDomains.CheckedItems)
            {
                filter.Domains.Add(domain.Clone());
            }
            if (filter.Domains.Count == 0)
            {
                filter.Domains.Add(Globals.Domains.Find(delegate(Domain domain) { return domain.Key == 0; }).Clone());
            }
            filter.Location = FindLocation().Clone();
            filter.SearchInterval = ((SearchInterval)cmbSearchInterval.SelectedItem).Clone();
            filter.JobType = ((JobType)cmbJobType.SelectedItem).Clone();
            filter.CareerLevel = ((CareerLevel)cmbCareerLevel.SelectedItem).Clone();
            filter.ExcludeToateOraseleYN = chkExcludeToateOrasele.Checked;
            filter.MyJobYN = chkMyJob.Checked;
            filter.eJobsYN = chkeJobs.Checked;
            filter.RomJobYN = chkRomJob.Checked;
            filter.WowJobYN = chkWowJob.Checked;
            filter.HipoYN = chkHipo.Checked;
            filter.AlertYN = chkAddAsAlert.Checked;
            return filter;
        }

        /// <summary>
        /// Fills the controls from a filter, matching its entries to the lists' by Key.
        /// </summary>
        internal void SetFilter(JobsFilter filter)
        {
            txtKeyword.Text = filter.Keyword;
            for (int i = 0; i < clbDomains.Items.Count; i++)
            {
                int key = ((Domain)clbDomains.Items[i]).Key;
                clbDomains.SetItemChecked(i, filter.Domains.Exists(delegate(Domain domain) { return domain.Key == key; }));
            }
            SelectKey<Location>(cmbLocation, delegate(Location location) { return location.Key; }, filter.Location.Key);
            SelectKey<SearchInterval>(cmbSearchInterval, delegate(SearchInterval searchInterval) { return searchInterval.Key; }, filter.SearchInterval.Key);
            SelectKey<JobType>(cmbJobType, delegate(JobType jobType) { return jobType.Key; }, filter.JobType.Key);
            SelectKey<CareerLevel>(cmbCareerLevel, delegate(CareerLevel careerLevel) { return careerLevel.Key; }, filter.CareerLevel.Key);
            chkExcludeToateOrasele.Checked = filter.ExcludeToateOraseleYN;
            chkMyJob.Checked = filter.MyJobYN;
            chkeJobs.Checked = filter.eJobsYN;
            chkRomJob.Checked = filter.RomJobYN;
            chkWowJob.Checked = filter.WowJobYN;
            chkHipo.Checked = filter.HipoYN;
            chkAddAsAlert.Checked = filter.AlertYN;
        }

        /// <summary>
        /// Adds the form's filter to the saved filters under a new name. Returns the resource key
        /// of a refusal (empty name, name in use, unknown city), or null.
        /// </summary>
        internal string SaveFilterAs(string name)
        {
            name = name.Trim();
            if (name == string.Empty)
            {
                return "EmptyFilterName";
            }
            if (Globals.JobsFilters.AlreadyExists(new JobsFilter(name, Globals.Sites)))
            {
                return "FilterAlreadyExists";
            }
            string refusal = ValidateLocation();
            if (refusal != null)
            {
                return refusal;
            }

            JobsFilter filter = GetFilter();
            filter.Name = name;
            PutFilter(filter);
            FilterName = name;
            return null;
        }

        /// <summary>
        /// Writes the form's filter over the saved filter of FilterName, which callers have set.
        /// Returns the resource key of a refusal, or null.
        /// </summary>
        internal string SaveFilter()
        {
            string refusal = ValidateLocation();
            if (refusal != null)
            {
                return refusal;
            }

            JobsFilter filter = GetFilter();
            filter.Name = FilterName;
            PutFilter(filter);
            return null;
        }

        /// <summary>
        /// Fills the controls from the saved filter of that name, which Save Filter then replaces.
        /// </summary>
        internal void LoadFilter(string name)
        {
            SetFilter(Globals.JobsFilters.Find(delegate(JobsFilter filter) { return filter.Name == name; }));
            FilterName = name;
        }

        /// <summary>
        /// Empties the controls: no keyword, domain or site; every list on its "all" entry.
        /// </summary>
        internal void ResetFilter()
        {
            SetFilter(new JobsFilter(Globals.Sites));
            FilterName = null;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Displays the form with the proper language
        /// </summary>
        private void SetLanguage()
        {
            this.Text = Globals.ResourceManager.GetString("JobsSearchForm_Text");
            lblKeyword.Text = Globals.ResourceManager.GetString("lblKeyword_Text");
            lblLocation.Text = Globals.ResourceManager.GetString("lblLocation_Text");
            lblJobType.Text = Globals.ResourceManager.GetString("lblJobType_Text");
            lblCareerLevel.Text = Globals.ResourceManager.GetString("lblCareerLevel_Text");
            lblSearchDuration.Text = Globals.ResourceManager.GetString("lblSearchDuration_Text");
            grpJobSites.Text = Globals.ResourceManager.GetString("grpJobSites_Text");
            btnSearch.Text = Globals.ResourceManager.GetString("btnSearch_Text");
            btnUncheckAll.Text = Globals.ResourceManager.GetString("btnUncheckAll_Text");
            chkExcludeToateOrasele.Text = Globals.ResourceManager.GetString("chkExcludeToateOrasele_Text");
            chkAddAsAlert.Text = Globals.ResourceManager.GetString("chkAddAsAlert_Text");
            lblInitializationMsg.Text = Globals.ResourceManager.GetString("lblInitializationMsg_Text");
            mnuSaveFilter.Text = Globals.ResourceManager.GetString("mnuSaveFilter_Text");
            mnuSaveFilterAs.Text = Globals.ResourceManager.GetString("mnuSaveFilterAs_Text");
            mnuLoadFilter.Text = Globals.ResourceManager.GetString("mnuLoadFilter_Text");
            mnuResetFilter.Text = Globals.ResourceManager.GetString("mnuResetFilter_Text");
        }

        /// <summary>
        /// Fills the lists from Globals: domains by their Romanian or English name, the sites'
        /// names on their check boxes.
        /// </summary>
        private void LoadLists()
        {
            clbDomains.DisplayMember = Globals.Culture.TwoLetterISOLanguageName == "en" ? "NameEn" : "Name";
            clbDomains.Items.AddRange(Globals.Domains.ToArray());
            cmbLocation.DisplayMember = "Name";
            cmbLocation.Items.AddRange(Globals.Locations.ToArray());
            cmbSearchInterval.DisplayMember = "Name";
            cmbSearchInterval.Items.AddRange(Globals.SearchIntervals.ToArray());
            cmbJobType.DisplayMember = "Name";
            cmbJobType.Items.AddRange(Globals.JobTypes.ToArray());
            cmbCareerLevel.DisplayMember = "Name";
            cmbCareerLevel.Items.AddRange(Globals.CareerLevels.ToArray());
            for (int i = 0; i < siteCheckBoxes.Length; i++)
            {
                siteCheckBoxes[i].Text = Globals.Sites[i].Name;
            }
        }

        /// <summary>
        /// Selects the item whose key is the given one.
        /// </summary>
        private static void SelectKey<T>(ComboBox comboBox, Converter<T, int> getKey, int key)
        {
            for (int i = 0; i < comboBox.Items.Count; i++)
            {
                if (getKey((T)comboBox.Items[i]) == key)
                {
                    comboBox.SelectedIndex = i;
                    return;
                }
            }
        }

        /// <summary>
        /// The city typed or chosen: "Toate orasele" when empty, the list's city that reads the
        /// same (Globals.IsMatch: case and diacritics aside), or null when none does.
        /// </summary>
        private Location FindLocation()
        {
            string city = cmbLocation.Text.Trim();
            if (city == string.Empty)
            {
                return Globals.Locations.Find(delegate(Location location) { return location.Key == 0; });
            }
            return Globals.Locations.Find(delegate(Location location) { return Globals.IsMatch(city, location.Name); });
        }

        private string ValidateLocation()
        {
            return FindLocation() == null ? "InvalidLocation" : null;
        }

        /// <summary>
        /// Puts the filter in place of the saved one of the same name, or adds it, and saves the
        /// list to filters.xml.
        /// </summary>
        private static void PutFilter(JobsFilter filter)
        {
            int index = Globals.JobsFilters.FindIndex(delegate(JobsFilter savedFilter) { return savedFilter.Name == filter.Name; });
            if (index < 0)
            {
                Globals.JobsFilters.Add(filter);
            }
            else
            {
                Globals.JobsFilters[index] = filter;
            }
            Globals.JobsFilters.Save();
        }

        private void StartSearch(SiteParser parser, JobsFilter filter)
        {
            // Detached first so the handler is attached once, however many searches ran before.
            parser.UpdateData -= updateDataHandler;
            parser.UpdateData += updateDataHandler;
            parser.Filter = filter;
            parser.StartSearchJobs();
        }

        /// <summary>
        /// Raised by the parsers on their worker threads, once a result page.
        /// </summary>
        private void UpdateData(object sender, UpdateDataEventArgs e)
        {
            if (e.ArrNewJobs != null && e.ArrNewJobs.Count > 0)
            {
                AddJobs(e.ArrNewJobs);
            }
        }

        private void AddJobs(List<Job> jobsList)
        {
            // The grid may only be touched on the UI thread. Invoke holds the parser until the
            // page is in the grid, so a parser that is Done has no page left on the way.
            if (dg.InvokeRequired)
            {
                this.Invoke(new AddJobsCallback(AddJobs), new object[] { jobsList });
                return;
            }
            foreach (Job job in jobsList)
            {
                dg.AddNewJobRow(job);
            }
            SetResultsText();
        }

        /// <summary>
        /// The jobs tab shows the row count, for example "Jobs ( 12 )".
        /// </summary>
        private void SetResultsText()
        {
            tpJobs.Text = Globals.ResourceManager.GetString("HeaderGroupJobs_Text") + " ( " + dg.Rows.Count.ToString() + " )";
        }

        /// <summary>
        /// Shows a refusal's message; name fills the "{0}" of FilterAlreadyExists.
        /// </summary>
        private void ShowRefusal(string refusal, string name)
        {
            KryptonMessageBox.Show(string.Format(Globals.ResourceManager.GetString(refusal), name), this.Text,
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Opens the job's or the company's page in a detail tab and records the job as visited.
        /// </summary>
        private void ShowDetail(object sender, DisplayDetailEventArgs e)
        {
            DetailTabs.ShowDetail(tbJobs, null, e);
            Globals.VisitedJobs.AddVisitedJob(e.Job, Globals.DaysHistory);
        }
        #endregion

        #region Event Handlers

        private void btnSearch_Click(object sender, EventArgs e)
        {
            string refusal = SearchJobs();
            if (refusal != null)
            {
                ShowRefusal(refusal, null);
            }
        }

        private void btnUncheckAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < clbDomains.Items.Count; i++)
            {
                clbDomains.SetItemChecked(i, false);
            }
        }

        private void timerSearch_Tick(object sender, EventArgs e)
        {
            CheckSearchStatus();
        }

        /// <summary>
        /// With no saved filter shown, Save Filter asks a name as Save Filter As does.
        /// </summary>
        private void mnuSaveFilter_Click(object sender, EventArgs e)
        {
            if (FilterName == null)
            {
                mnuSaveFilterAs_Click(sender, e);
                return;
            }
            string refusal = SaveFilter();
            if (refusal != null)
            {
                ShowRefusal(refusal, null);
            }
        }

        /// <summary>
        /// Asks a name again after a refused one, until one is saved or the dialog is cancelled.
        /// </summary>
        private void mnuSaveFilterAs_Click(object sender, EventArgs e)
        {
            using (NameForm filterNameForm = new NameForm("FilterName_Text", "lblFilterName_Text"))
            {
                while (filterNameForm.ShowDialog(this) == DialogResult.OK)
                {
                    string refusal = SaveFilterAs(filterNameForm.EnteredName);
                    if (refusal == null)
                    {
                        return;
                    }
                    ShowRefusal(refusal, filterNameForm.EnteredName);
                    // Another name does not mend a city.
                    if (refusal == "InvalidLocation")
                    {
                        return;
                    }
                }
            }
        }

        private void mnuLoadFilter_Click(object sender, EventArgs e)
        {
            using (FiltersListForm filtersListForm = new FiltersListForm())
            {
                if (filtersListForm.ShowDialog(this) == DialogResult.OK && filtersListForm.FilterName != null)
                {
                    LoadFilter(filtersListForm.FilterName);
                }
            }
        }

        private void mnuResetFilter_Click(object sender, EventArgs e)
        {
            ResetFilter();
        }

        private void dg_SetResults(object sender, EventArgs e)
        {
            SetResultsText();
        }

        private void dg_MouseDown(object sender, MouseEventArgs e)
        {
            // The grid's Save List and Load List items do nothing in this form, so they and the
            // separator above them are hidden again on every mouse down, after the grid has set
            // its menu.
            int saveListIndex = dg.mnuGrid.Items.IndexOfKey("mnuSaveList");
            dg.mnuGrid.Items[saveListIndex - 1].Visible = false;
            dg.mnuGrid.Items[saveListIndex].Visible = false;
            dg.mnuGrid.Items["mnuLoadList"].Visible = false;
        }

        /// <summary>
        /// Stops the parsers still running.
        /// </summary>
        private void JobsSearchForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            timerSearch.Stop();
            foreach (SiteParser parser in parsers)
            {
                if (parser.Running)
                {
                    parser.Stop();
                }
            }
        }
        #endregion
    }
}
