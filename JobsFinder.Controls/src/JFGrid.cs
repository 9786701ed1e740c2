/*
 * Shows job postings in a Krypton grid bound to a DataTable, and lets the user sort, search, mark,
 * annotate, delete, drag, save, load and mail them. BuildList builds the grid columns and the
 * backing table from OpenMode, so OpenMode and ResourceManager have to be set before it runs, and
 * Sites before rows are painted. Jobs enter through AddNewJobRow, which LoadList and
 * LoadListFromXML call for each job. Every edit works on the DataRowView behind each selected grid
 * row. Edits set ListChanged, which is reported to the host through SetSaveStatus, while
 * SetResults and DisplayDetail tell the host that rows changed or that a job should be shown. Mail
 * is sent on a worker thread, which reaches the UI thread again through Invoke.
 */
namespace JobsFinder.Controls
{
    using ComponentFactory.Krypton.Toolkit;
    using JobsFinder.BusinessEntities;
    using JobsFinder.Utilities;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Net;
    using System.Resources;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml;

    /// <summary>
    /// Grid rows are read-only to the user, so every change goes through the bound table. The two
    /// image columns are not bound and are filled in when each row is painted.
    /// </summary>
    public class JFGrid : KryptonDataGridView
    {
        /// <summary>
        /// Context menu whose items are found by Name in SetMenu and in the ResourceManager setter,
        /// so renaming an item in BuildGridMenu breaks both lookups.
        /// </summary>
        public ContextMenuStrip mnuGrid;
        /// <summary>
        /// Backing delegates for the three events; each is null while no handler is attached.
        /// </summary>
        private SetSaveStatusHandler setSaveStatusHandler;
        private SetResultsHandler setResultsHandler;
        private DataTable jobsTable;
        private bool listChanged;
        private ResourceManager resourceManager;
        /// <summary>
        /// Jobs captured from the selection at the last left press on a row. Any other press leaves
        /// it null, which keeps JobsGrid_MouseMove from starting a drag.
        /// </summary>
        private List<Job> jobsToDrag;
        private DisplayJobHandler displayDetailHandler;
        /// <summary>
        /// Icons for the Applied and Notes cells. They stay null until ResourceManager is assigned,
        /// so rows painted before then show no icons.
        /// </summary>
        private Image appliedImage;
        private Image notesImage;
        /// <summary>
        /// Searched by name in GetRowColor on every row paint, so it has to be assigned before the
        /// grid paints any row.
        /// </summary>
        public List<Site> Sites;
        /// <summary>
        /// Modal wait dialog shown while SendMail runs; CloseWaitForm closes it from the worker
        /// thread through Invoke.
        /// </summary>
        private WaitForm waitForm;

        /// <summary>
        /// Subscribing works without a lock. Each accessor reads the handler, builds the combined
        /// or reduced delegate, and stores it with CompareExchange only if the field still holds
        /// the value it read. If another thread changed the field in between, the loop retries with
        /// the newer value.
        /// </summary>
        public event SetSaveStatusHandler SetSaveStatus
        {
            add
            {
                SetSaveStatusHandler expected;
                SetSaveStatusHandler current = this.setSaveStatusHandler;
                do
                {
                    expected = current;
                    SetSaveStatusHandler combined = (SetSaveStatusHandler)Delegate.Combine(expected, value);
                    // CompareExchange returns the field's value from before the call, so a result
                    // equal to expected means the store happened and the loop ends.
                    current = Interlocked.CompareExchange<SetSaveStatusHandler>(ref this.setSaveStatusHandler, combined, expected);
                }
                while (current != expected);
            }
            remove
            {
                SetSaveStatusHandler expected;
                SetSaveStatusHandler current = this.setSaveStatusHandler;
                do
                {
                    expected = current;
                    SetSaveStatusHandler reduced = (SetSaveStatusHandler)Delegate.Remove(expected, value);
                    current = Interlocked.CompareExchange<SetSaveStatusHandler>(ref this.setSaveStatusHandler, reduced, expected);
                }
                while (current != expected);
            }
        }

        /// <summary>
        /// Same lock-free add and remove pattern as SetSaveStatus. It is raised through
        /// OnSetResults after rows are deleted or cleared.
        /// </summary>
        public event SetResultsHandler SetResults
        {
            add
            {
                SetResultsHandler expected;
                SetResultsHandler current = this.setResultsHandler;
                do
                {
                    expected = current;
                    SetResultsHandler combined = (SetResultsHandler)Delegate.Combine(expected, value);
                    current = Interlocked.CompareExchange<SetResultsHandler>(ref this.setResultsHandler, combined, expected);
                }
                while (current != expected);
            }
            remove
            {
                SetResultsHandler expected;
                SetResultsHandler current = this.setResultsHandler;
                do
                {
                    expected = current;
                    SetResultsHandler reduced = (SetResultsHandler)Delegate.Remove(expected, value);
                    current = Interlocked.CompareExchange<SetResultsHandler>(ref this.setResultsHandler, reduced, expected);
                }
                while (current != expected);
            }
        }

        /// <summary>
        /// Same lock-free pattern. It is raised once per selected row by ShowDetailTabPage, through
        /// OnDisplayJob.
        /// </summary>
        public event DisplayJobHandler DisplayDetail
        {
            add
            {
                DisplayJobHandler expected;
                DisplayJobHandler current = this.displayDetailHandler;
                do
                {
                    expected = current;
                    DisplayJobHandler combined = (DisplayJobHandler)Delegate.Combine(expected, value);
                    current = Interlocked.CompareExchange<DisplayJobHandler>(ref this.displayDetailHandler, combined, expected);
                }
                while (current != expected);
            }
            remove
            {
                DisplayJobHandler expected;
                DisplayJobHandler current = this.displayDetailHandler;
                do
                {
                    expected = current;
                    DisplayJobHandler reduced = (DisplayJobHandler)Delegate.Remove(expected, value);
                    current = Interlocked.CompareExchange<DisplayJobHandler>(ref this.displayDetailHandler, reduced, expected);
                }
                while (current != expected);
            }
        }

        /// <summary>
        /// Sets up a read-only grid with full-row, multi-row selection, where the user cannot add
        /// or delete rows. Columns are not generated from the data source, so only the ones made in
        /// BuildList appear.
        /// </summary>
        public JFGrid()
        {
            base.Dock = DockStyle.Fill;
            base.AllowUserToAddRows = false;
            base.AllowUserToDeleteRows = false;
            base.ReadOnly = true;
            base.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            base.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            base.MultiSelect = true;
            base.RowHeadersVisible = false;
            base.AllowUserToResizeRows = false;
            base.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            base.ColumnHeadersHeight = 20;
            this.ListChanged = false;
            base.GridStyles.Style = DataGridViewStyle.Sheet;
            ((PaletteDataGridViewCells) base.StateNormal).DataCell.Back.ColorStyle = PaletteColorStyle.Dashed;
            base.AutoGenerateColumns = false;
            base.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // The handlers are attached only here, so calling BuildList again does not attach them
            // a second time.
            base.MouseDown += new MouseEventHandler(this.JobsGrid_MouseDown);
            base.CellDoubleClick += new DataGridViewCellEventHandler(this.JobsGrid_CellDoubleClick);
            base.RowPrePaint += new DataGridViewRowPrePaintEventHandler(this.JobsGrid_RowPrePaint);
            base.KeyDown += new KeyEventHandler(this.JobsGrid_KeyDown);
            base.MouseMove += new MouseEventHandler(this.JobsGrid_MouseMove);
            base.CellMouseDown += new DataGridViewCellMouseEventHandler(this.JobsGrid_CellMouseDown);
            base.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.JobsGrid_ColumnHeaderMouseClick);
            // Menu items are created with empty text; their captions and icons come later from the
            // ResourceManager setter.
            this.BuildGridMenu();
        }

        /// <summary>
        /// Builds the items in display order, with separators between groups. Items given a
        /// shortcut key have their Name set afterwards, because that constructor takes the keys
        /// where the others take the name.
        /// </summary>
        private void BuildGridMenu()
        {
            this.mnuGrid = new ContextMenuStrip();
            ToolStripItem item = new ToolStripMenuItem(string.Empty, null, new EventHandler(this.mnuJobDetails_Click), "mnuJobDetails");
            this.mnuGrid.Items.Add(item);
            item = new ToolStripMenuItem(string.Empty, null, new EventHandler(this.mnuCompanyDetails_Click), "mnuCompanyDetails");
            this.mnuGrid.Items.Add(item);
            this.mnuGrid.Items.Add(new ToolStripSeparator());
            item = new ToolStripMenuItem(string.Empty, null, new EventHandler(this.mnuFindInList_Click), Keys.Control | Keys.F);
            item.Name = "mnuFindInList";
            this.mnuGrid.Items.Add(item);
            this.mnuGrid.Items.Add(new ToolStripSeparator());
            item = new ToolStripMenuItem(string.Empty, null, new EventHandler(this.mnuMarkAsApplied_Click), "mnuMarkAsApplied");
            this.mnuGrid.Items.Add(item);
            item = new ToolStripMenuItem(string.Empty, null, new EventHandler(this.mnuMarkAsUnapplied_Click), "mnuMarkAsUnapplied");
            this.mnuGrid.Items.Add(item);
            this.mnuGrid.Items.Add(new ToolStripSeparator());
            item = new ToolStripMenuItem(string.Empty, null, new EventHandler(this.mnuEditNote_Click), "mnuEditNote");
            this.mnuGrid.Items.Add(item);
            item = new ToolStripMenuItem(string.Empty, null, new EventHandler(this.mnuRemoveNote_Click), "mnuRemoveNote");
            this.mnuGrid.Items.Add(item);
            this.mnuGrid.Items.Add(new ToolStripSeparator());
            item = new ToolStripMenuItem(string.Empty, null, new EventHandler(this.mnuSendMail_Click), "mnuSendMail");
            this.mnuGrid.Items.Add(item);
            this.mnuGrid.Items.Add(new ToolStripSeparator());
            item = new ToolStripMenuItem(string.Empty, null, new EventHandler(this.mnuDeleteJob_Click), Keys.Delete);
            item.Name = "mnuDeleteJob";
            this.mnuGrid.Items.Add(item);
            // The null fourth argument selects the overload that takes a name, and the Name is
            // then set explicitly.
            item = new ToolStripMenuItem(string.Empty, null, new EventHandler(this.mnuClearList_Click), null);
            item.Name = "mnuClearList";
            this.mnuGrid.Items.Add(item);
            this.mnuGrid.Items.Add(new ToolStripSeparator());
            // Save and Load get no click handler here; mnuGrid is public, so code outside this
            // class can attach one.
            item = new ToolStripMenuItem(string.Empty, null, null, Keys.Control | Keys.S);
            item.Name = "mnuSaveList";
            this.mnuGrid.Items.Add(item);
            item = new ToolStripMenuItem(string.Empty, null, null, "mnuLoadList");
            this.mnuGrid.Items.Add(item);
        }

        /// <summary>
        /// Rebuilds the grid columns and replaces JobsTable with a new empty table, so any rows
        /// already shown are dropped. The Applied and Notes image columns have no DataPropertyName:
        /// JobsGrid_RowPrePaint fills their cells from the table's Applied and Notes text columns.
        /// Their Programmatic sort mode leaves sorting them to JobsGrid_ColumnHeaderMouseClick.
        /// </summary>
        public void BuildList()
        {
            if (base.Columns.Count > 0)
            {
                base.Columns.Clear();
            }
            DataGridViewImageColumn appliedColumn = new DataGridViewImageColumn();
            appliedColumn.Name = "Applied";
            // ResourceManager must already be set, because every header caption is read from it.
            appliedColumn.HeaderText = this.ResourceManager.GetString("Applied_Text");
            appliedColumn.Width = 65;
            appliedColumn.DefaultCellStyle.NullValue = null;
            appliedColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            base.Columns.Add(appliedColumn);
            DataGridViewImageColumn notesColumn = new DataGridViewImageColumn();
            notesColumn.Name = "Notes";
            notesColumn.HeaderText = this.ResourceManager.GetString("Notes_Text");
            notesColumn.Width = 65;
            notesColumn.DefaultCellStyle.NullValue = null;
            notesColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            base.Columns.Add(notesColumn);
            base.Columns.Add("JobTitle", this.ResourceManager.GetString("JobTitle"));
            base.Columns["JobTitle"].Width = 250;
            base.Columns["JobTitle"].DataPropertyName = "JobTitle";
            base.Columns.Add("Company", this.ResourceManager.GetString("Company"));
            base.Columns["Company"].Width = 250;
            base.Columns["Company"].DataPropertyName = "Company";
            base.Columns.Add("Location", this.ResourceManager.GetString("Location"));
            base.Columns["Location"].Width = 120;
            base.Columns["Location"].DataPropertyName = "Location";
            base.Columns.Add("Date", this.ResourceManager.GetString("Date"));
            base.Columns["Date"].Width = 80;
            base.Columns["Date"].DataPropertyName = "Date";
            // VisitedDate exists only in HistoryMode, as both a grid column and a table column.
            // AddNewJobRow writes it whenever OpenMode is HistoryMode, so OpenMode must not change
            // between BuildList and adding rows.
            if (this.OpenMode == JobListOpenModes.HistoryMode)
            {
                base.Columns.Add("VisitedDate", this.ResourceManager.GetString("VisitedDate"));
                base.Columns["VisitedDate"].Width = 100;
                base.Columns["VisitedDate"].DataPropertyName = "VisitedDate";
                base.Columns["VisitedDate"].DefaultCellStyle.Format = "dd.MM.yyyy HH:mm";
            }
            base.Columns.Add("JobSite", this.ResourceManager.GetString("JobsSite"));
            base.Columns["JobSite"].Width = 120;
            base.Columns["JobSite"].DataPropertyName = "JobSite";
            base.Columns["JobSite"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // JobUrl and CompanyUrl are hidden but still bound. FindInList searches their cells
            // like any other text cell, and the detail and drag code read them through the bound
            // row.
            base.Columns.Add("JobUrl", "Job Url");
            base.Columns["JobUrl"].DataPropertyName = "JobUrl";
            base.Columns["JobUrl"].Visible = false;
            base.Columns.Add("CompanyUrl", "Company Url");
            base.Columns["CompanyUrl"].Visible = false;
            base.Columns["CompanyUrl"].DataPropertyName = "CompanyUrl";
            base.ColumnHeadersHeight = 36;
            this.JobsTable = new DataTable();
            this.JobsTable.TableName = "Jobs";
            this.JobsTable.Columns.Add(new DataColumn("JobTitle"));
            this.JobsTable.Columns.Add(new DataColumn("Company"));
            this.JobsTable.Columns.Add(new DataColumn("Location"));
            // Date is typed as DateTime so that sorting is chronological. AddNewJobRow assigns the
            // DateTime it parsed.
            this.JobsTable.Columns.Add(new DataColumn("Date", typeof(DateTime)));
            this.JobsTable.Columns.Add(new DataColumn("JobSite"));
            this.JobsTable.Columns.Add(new DataColumn("JobUrl"));
            this.JobsTable.Columns.Add(new DataColumn("CompanyUrl"));
            this.JobsTable.Columns.Add(new DataColumn("Applied"));
            this.JobsTable.Columns.Add(new DataColumn("Notes"));
            if (this.OpenMode == JobListOpenModes.HistoryMode)
            {
                this.JobsTable.Columns.Add(new DataColumn("VisitedDate", typeof(DateTime)));
            }
            // The key on JobUrl backs the duplicate check in AddNewJobRow: Rows.Contains with a
            // key value needs a primary key, and a second row with the same JobUrl would break the
            // key constraint. HistoryMode sets no key, so the same URL can appear more than once.
            if (this.OpenMode != JobListOpenModes.HistoryMode)
            {
                this.JobsTable.PrimaryKey = new DataColumn[] { this.JobsTable.Columns["JobUrl"] };
            }
            // Bound again now that the table has its columns: Mono's grid maps DataPropertyName
            // to the table's columns only when the data source is set.
            base.DataSource = null;
            base.DataSource = this.JobsTable;
        }

        /// <summary>
        /// Handles the search requests of FindForm. It scans the rows above or below the selected
        /// row, leaving that row out, and selects the first row that has a text cell containing
        /// e.What, ignoring case. It does not wrap around: with five rows and row 2 selected, Down
        /// tests rows 3 and 4, and Up tests rows 1 and 0. e.foundedIndexes collects hit rows across
        /// the searches of one dialog, which lets the final message tell a finished search from one
        /// that never found anything.
        /// </summary>
        private void FindInList(object sender, FindInListEventArgs e)
        {
            int foundRowIndex = -1;
            if (base.Rows.Count != 0)
            {
                string message;
                // With nothing selected, row 0 is selected and becomes the start, so a Down search
                // begins at row 1.
                if (base.SelectedRows.Count == 0)
                {
                    base.Rows[0].Selected = true;
                }
                int startIndex = base.SelectedRows[0].Index;
                DataGridViewRowCollection rows = base.Rows;
                switch (e.Direction)
                {
                    case SearchDirections.Up:
                        for (int i = startIndex - 1; i > -1; i--)
                        {
                            foreach (DataGridViewCell cell in rows[i].Cells)
                            {
                                // The search text is matched as a literal, so '+' or '(' in it are
                                // plain characters, and only text cells are tested. A null cell
                                // value would throw at ToString.
                                if ((cell is DataGridViewTextBoxCell) && Regex.IsMatch(cell.Value.ToString(), Regex.Escape(e.What), RegexOptions.IgnoreCase))
                                {
                                    foundRowIndex = cell.RowIndex;
                                    break;
                                }
                            }
                            if (foundRowIndex > -1)
                            {
                                break;
                            }
                        }
                        break;

                    case SearchDirections.Down:
                        {
                            for (int j = startIndex + 1; j < rows.Count; j++)
                            {
                                foreach (DataGridViewCell cell in rows[j].Cells)
                                {
                                    if ((cell is DataGridViewTextBoxCell) && Regex.IsMatch(cell.Value.ToString(), Regex.Escape(e.What), RegexOptions.IgnoreCase))
                                    {
                                        foundRowIndex = cell.RowIndex;
                                        break;
                                    }
                                }
                                if (foundRowIndex > -1)
                                {
                                    break;
                                }
                            }
                            break;
                        }
                }
                // No hit in this direction: the message is EndSearching if earlier searches found
                // rows, or NothingFound if none ever did.
                if (foundRowIndex == -1)
                {
                    message = this.ResourceManager.GetString("EndSearching");
                    if (e.foundedIndexes.Count == 0)
                    {
                        message = this.ResourceManager.GetString("NothingFound");
                    }
                    KryptonMessageBox.Show(message, "Jobs Finder", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    if (!e.foundedIndexes.Contains(foundRowIndex))
                    {
                        e.foundedIndexes.Add(foundRowIndex);
                    }
                    // The hit replaces the whole selection, so the next search starts from it.
                    foreach (DataGridViewRow row in base.SelectedRows)
                    {
                        row.Selected = false;
                    }
                    base.Rows[foundRowIndex].Selected = true;
                    // Scrolls only when the row is off screen, and then puts the row at the top of
                    // the view.
                    if (!base.Rows[foundRowIndex].Displayed)
                    {
                        base.FirstDisplayedScrollingRowIndex = foundRowIndex;
                    }
                }
            }
        }

        private void mnuCompanyDetails_Click(object sender, EventArgs e)
        {
            this.ShowDetailTabPage(DisplayDetailType.CompanyDetail);
        }

        private void mnuJobDetails_Click(object sender, EventArgs e)
        {
            this.ShowDetailTabPage(DisplayDetailType.JobDetail);
        }

        /// <summary>
        /// Double-clicks on the header row (RowIndex -1) are ignored. Any other double-click opens
        /// detail for every selected row, not only the clicked one.
        /// </summary>
        private void JobsGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1)
            {
                this.ShowDetailTabPage(DisplayDetailType.JobDetail);
            }
        }

        /// <summary>
        /// Raises DisplayDetail once for each selected row, with a Job built from the bound row's
        /// values. Date is a DateTime column, so its text here comes from DateTime.ToString in the
        /// current culture, not in the dd.MM.yyyy form. VisitedDate is not passed on.
        /// </summary>
        private void ShowDetailTabPage(DisplayDetailType displayDetailType)
        {
            if (base.Rows.Count != 0)
            {
                foreach (DataGridViewRow row in base.SelectedRows)
                {
                    DataRowView dataBoundItem = row.DataBoundItem as DataRowView;
                    Job job = new Job(dataBoundItem["JobTitle"].ToString(), dataBoundItem["Company"].ToString(), dataBoundItem["Location"].ToString(), dataBoundItem["Date"].ToString(), dataBoundItem["JobUrl"].ToString(), dataBoundItem["CompanyUrl"].ToString(), dataBoundItem["JobSite"].ToString(), dataBoundItem["Applied"].ToString(), dataBoundItem["Notes"].ToString());
                    DisplayDetailEventArgs e = new DisplayDetailEventArgs(job, displayDetailType);
                    this.OnDisplayJob(e);
                }
            }
        }

        /// <summary>
        /// Raises DisplayDetail with this grid as sender; with no subscribers nothing happens.
        /// </summary>
        protected virtual void OnDisplayJob(DisplayDetailEventArgs e)
        {
            if (this.displayDetailHandler != null)
            {
                this.displayDetailHandler(this, e);
            }
        }

        /// <summary>
        /// Runs before each row is painted. It colors the row by its JobSite and sets the two image
        /// cells from the bound row's text, so after an edit a Refresh is enough to update the
        /// icons. Applied shows its icon only when the text equals JobApplied.Yes.ToString(). Notes
        /// shows its icon for any non-empty text; a DBNull note counts as empty because its
        /// ToString is empty.
        /// </summary>
        private void JobsGrid_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            base.Rows[e.RowIndex].DefaultCellStyle.BackColor = this.GetRowColor(base.Rows[e.RowIndex].Cells["JobSite"].Value.ToString());
            if ((base.Rows[e.RowIndex].DataBoundItem as DataRowView)["Applied"].ToString() == JobApplied.Yes.ToString())
            {
                (base.Rows[e.RowIndex].Cells["Applied"] as DataGridViewImageCell).Value = this.appliedImage;
            }
            else
            {
                (base.Rows[e.RowIndex].Cells["Applied"] as DataGridViewImageCell).Value = null;
            }
            if ((base.Rows[e.RowIndex].DataBoundItem as DataRowView)["Notes"].ToString() != string.Empty)
            {
                (base.Rows[e.RowIndex].Cells["Notes"] as DataGridViewImageCell).Value = this.notesImage;
            }
            else
            {
                (base.Rows[e.RowIndex].Cells["Notes"] as DataGridViewImageCell).Value = null;
            }
        }

        /// <summary>
        /// Scans Sites in order and returns the Color of the first Site whose Name equals siteName
        /// exactly. A name that matches no site, an empty one included, gives LemonChiffon.
        /// </summary>
        private Color GetRowColor(string siteName)
        {
            Color rowColor = Color.LemonChiffon;
            foreach (Site site in this.Sites)
            {
                if (site.Name == siteName)
                {
                    rowColor = site.Color;
                    break;
                }
            }
            return rowColor;
        }

        /// <summary>
        /// Starts a copy drag, carrying the List&lt;Job&gt; that OnMouseDown captured, while the
        /// left button is held. A grid with AllowDrop set never starts a drag. A null jobsToDrag,
        /// left by a press on no row, means there is nothing to drag.
        /// </summary>
        private void JobsGrid_MouseMove(object sender, MouseEventArgs e)
        {
            if (((e.Button == MouseButtons.Left) && !base.AllowDrop) && (this.jobsToDrag != null))
            {
                base.DoDragDrop(this.jobsToDrag, DragDropEffects.Copy);
            }
        }

        /// <summary>
        /// Replaces the grid's own press handling so that a multi-row selection stays intact for
        /// dragging. A left press, without Ctrl, on a row that is already selected skips
        /// base.OnMouseDown, so the selection is not reduced to that one row. After any left press
        /// on a row, the selected rows are copied into jobsToDrag. Other buttons first select the
        /// row under the pointer if it was not selected. A press outside all rows clears the
        /// selection.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // A press that selects no rows leaves nothing to drag.
            this.jobsToDrag = null;
            // RowIndex is -1 on the column headers and on the empty area below the last row.
            int rowIndex = base.HitTest(e.X, e.Y).RowIndex;
            if (rowIndex != -1)
            {
                if (e.Button == MouseButtons.Left)
                {
                    // A left press on an unselected row, or any Ctrl+click, goes to the grid,
                    // which then selects as usual or toggles the row.
                    if (!base.SelectedRows.Contains(base.Rows[rowIndex]) || ((Control.ModifierKeys & Keys.Control) != Keys.None))
                    {
                        base.OnMouseDown(e);
                    }
                    if (base.SelectedRows.Count != 0)
                    {
                        this.jobsToDrag = new List<Job>();
                        // Rows are keyed by index and read from the highest index down, so
                        // jobsToDrag holds the jobs in descending row order whatever order they
                        // were selected in. Rows 1, 4 and 2 give jobs for rows 4, 2 and 1.
                        SortedList<int, DataGridViewRow> sortedRows = new SortedList<int, DataGridViewRow>();
                        foreach (DataGridViewRow row in base.SelectedRows)
                        {
                            sortedRows.Add(row.Index, row);
                        }
                        for (int i = sortedRows.Count - 1; i >= 0; i--)
                        {
                            DataRowView dataBoundItem = sortedRows[sortedRows.Keys[i]].DataBoundItem as DataRowView;
                            Job job = new Job();
                            job.JobTitle = dataBoundItem["JobTitle"].ToString();
                            job.Company = dataBoundItem["Company"].ToString();
                            job.Location = dataBoundItem["Location"].ToString();
                            job.CompanyUrl = dataBoundItem["CompanyUrl"].ToString();
                            job.Date = dataBoundItem["Date"].ToString();
                            job.JobSite = dataBoundItem["JobSite"].ToString();
                            job.JobUrl = dataBoundItem["JobUrl"].ToString();
                            job.Applied = dataBoundItem["Applied"].ToString();
                            job.Notes = dataBoundItem["Notes"].ToString();
                            this.jobsToDrag.Add(job);
                        }
                    }
                }
                else
                {
                    // Right-clicking a row outside the selection makes it the only selected row,
                    // so the menu acts on the row under the pointer. Right-clicking inside the
                    // selection keeps the selection as it is.
                    if (!base.SelectedRows.Contains(base.Rows[rowIndex]))
                    {
                        foreach (DataGridViewRow row in base.SelectedRows)
                        {
                            row.Selected = false;
                        }
                        base.Rows[rowIndex].Selected = true;
                    }
                    base.OnMouseDown(e);
                }
            }
            else
            {
                // A press on no row clears the selection before base runs, so SetMenu, reached
                // through base, sees no selected rows.
                foreach (DataGridViewRow row in base.SelectedRows)
                {
                    row.Selected = false;
                }
                base.OnMouseDown(e);
            }
        }

        /// <summary>
        /// Only right presses matter here. They run SetMenu from base.OnMouseDown, which
        /// OnMouseDown always calls for buttons other than left, so the menu reflects the selection
        /// this press just made.
        /// </summary>
        private void JobsGrid_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.SetMenu();
            }
        }

        /// <summary>
        /// Attaches mnuGrid again if a right press on the header removed it, then sets Enabled and
        /// Visible for each item. Mark as applied is enabled when any selected row is not applied,
        /// Mark as unapplied when any selected row is applied, and Remove note when any selected
        /// row has a note. With one applied and one unapplied row selected, both mark items are
        /// enabled.
        /// </summary>
        private void SetMenu()
        {
            if (this.ContextMenuStrip == null)
            {
                this.ContextMenuStrip = this.mnuGrid;
            }
            // rowCount is all rows and selectedRowCount is the selected rows. Find and Clear depend on
            // the first; row actions depend on the second.
            int rowCount = base.Rows.Count;
            int selectedRowCount = base.SelectedRows.Count;
            bool anyNotApplied = false;
            bool anyApplied = false;
            bool anyWithNote = false;
            foreach (DataGridViewRow row in base.SelectedRows)
            {
                DataRowView dataBoundItem = row.DataBoundItem as DataRowView;
                if (!anyNotApplied)
                {
                    anyNotApplied = dataBoundItem["Applied"].ToString() == JobApplied.No.ToString();
                }
                if (!anyApplied)
                {
                    anyApplied = dataBoundItem["Applied"].ToString() == JobApplied.Yes.ToString();
                }
                if (!anyWithNote)
                {
                    anyWithNote = dataBoundItem["Notes"].ToString() != string.Empty;
                }
            }
            this.ContextMenuStrip.Items["mnuMarkAsApplied"].Enabled = anyNotApplied;
            this.ContextMenuStrip.Items["mnuMarkAsUnapplied"].Enabled = anyApplied;
            this.ContextMenuStrip.Items["mnuRemoveNote"].Enabled = anyWithNote;
            this.ContextMenuStrip.Items["mnuFindInList"].Enabled = rowCount > 0;
            // Clear needs rows, Load and Save need no rows, and the two detail items need a
            // selection. Every other item, separators included, needs a selection. All of them
            // except the detail items are hidden while loading and in HistoryMode, so in
            // HistoryMode with rows selected only the two detail items show. Find is enabled by
            // rowCount above, but is shown only under the last rule.
            foreach (ToolStripItem item in this.ContextMenuStrip.Items)
            {
                if (item.Name == "mnuClearList")
                {
                    item.Visible = (rowCount > 0) && (!this.InLoading && (this.OpenMode != JobListOpenModes.HistoryMode));
                    continue;
                }
                if ((item.Name == "mnuLoadList") || (item.Name == "mnuSaveList"))
                {
                    item.Visible = !this.InLoading && (this.OpenMode != JobListOpenModes.HistoryMode);
                    continue;
                }
                if ((item.Name == "mnuJobDetails") || (item.Name == "mnuCompanyDetails"))
                {
                    item.Visible = selectedRowCount > 0;
                    continue;
                }
                item.Visible = ((selectedRowCount > 0) && !this.InLoading) && (this.OpenMode != JobListOpenModes.HistoryMode);
            }
        }

        /// <summary>
        /// A right press on the header row takes the context menu off the grid. SetMenu attaches
        /// mnuGrid again whenever it finds none.
        /// </summary>
        private void JobsGrid_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if ((e.Button == MouseButtons.Right) && (e.RowIndex == -1))
            {
                this.ContextMenuStrip = null;
            }
        }

        /// <summary>
        /// Enter opens detail for the selection and is marked handled, Ctrl+F opens the find
        /// dialog, and Delete removes the selected rows. The checks are separate, so each key runs
        /// only its own action.
        /// </summary>
        private void JobsGrid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.ShowDetailTabPage(DisplayDetailType.JobDetail);
                e.Handled = true;
            }
            if (e.Control && (e.KeyCode == Keys.F))
            {
                this.Find();
            }
            if (e.KeyCode == Keys.Delete)
            {
                this.Delete();
            }
        }

        /// <summary>
        /// Does nothing while InLoading is set. Otherwise it removes the selected rows and then
        /// raises SetResults and SetSaveStatus, so the host sees the new rows and the changed flag.
        /// DeleteJobRow itself does nothing in HistoryMode, but both events are still raised.
        /// </summary>
        private void Delete()
        {
            if (!this.InLoading)
            {
                this.DeleteJobRow();
                this.RefreshResults();
                this.ResetSaveStatus();
            }
        }

        private void mnuFindInList_Click(object sender, EventArgs e)
        {
            this.Find();
        }

        /// <summary>
        /// Opens FindForm modally, owned by the form that contains the grid. The dialog calls back
        /// into FindInList for each search, so all searching runs on this grid while the dialog is
        /// open. No dialog opens while loading or when the grid has no rows.
        /// </summary>
        private void Find()
        {
            if (!this.InLoading && (base.Rows.Count != 0))
            {
                FindForm form = new FindForm(this.ResourceManager);
                form.Owner = base.FindForm();
                form.FindInList += new FindInListHandler(this.FindInList);
                form.ShowDialog();
                form.Dispose();
            }
        }

        /// <summary>
        /// Appends one job to JobsTable. Outside HistoryMode, a job whose JobUrl already has a row
        /// is skipped without notice. In HistoryMode the check is not made, and the short-circuit
        /// keeps Rows.Contains from running on a table with no primary key. The Job passed in is
        /// changed as well: its Date, and in HistoryMode its VisitedDate, are rewritten in the
        /// normalized form.
        /// </summary>
        public void AddNewJobRow(Job job)
        {
            try
            {
                if ((this.OpenMode == JobListOpenModes.HistoryMode) || !this.JobsTable.Rows.Contains(job.JobUrl))
                {
                    DataRow row = this.JobsTable.NewRow();
                    row["JobTitle"] = job.JobTitle;
                    row["Company"] = job.Company;
                    row["Location"] = job.Location;
                    // dd.MM.yyyy, as lists and parsers write it, is read in any culture, other text
                    // with the current culture. Text neither reads throws; the exception reaches
                    // the caller, and the row is not added.
                    DateTime date = ParseDate(job.Date, "dd.MM.yyyy");
                    // Written back so that the caller's Job holds the same dd.MM.yyyy text that
                    // the save path writes.
                    job.Date = date.ToString("dd.MM.yyyy");
                    row["Date"] = date;
                    row["JobSite"] = job.JobSite;
                    row["JobUrl"] = job.JobUrl;
                    row["CompanyUrl"] = job.CompanyUrl;
                    if (row["Applied"].ToString() == string.Empty)
                    {
                        row["Applied"] = JobApplied.No.ToString();
                    }
                    row["Applied"] = job.Applied;
                    row["Notes"] = job.Notes;
                    // VisitedDate follows the same parse rule with dd.MM.yyyy HH:mm, the format
                    // the grid column displays.
                    if (this.OpenMode == JobListOpenModes.HistoryMode)
                    {
                        DateTime visitedDate = ParseDate(job.VisitedDate, "dd.MM.yyyy HH:mm");
                        job.VisitedDate = visitedDate.ToString("dd.MM.yyyy HH:mm");
                        row["VisitedDate"] = visitedDate;
                    }
                    // Rows.Add enforces the JobUrl key; the Contains test above has already
                    // excluded duplicates outside HistoryMode.
                    this.JobsTable.Rows.Add(row);
                    // Every add sets ListChanged; LoadList and LoadListFromXML clear it again once
                    // their whole batch is in.
                    this.ListChanged = true;
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Reads text in the given day-first format in any culture, other text with the current
        /// culture.
        /// </summary>
        public static DateTime ParseDate(string text, string format)
        {
            // TryParseExact accepts only text in exactly the given pattern. Anything else goes to
            // DateTime.Parse, which throws FormatException for unreadable text and
            // ArgumentNullException for null.
            DateTime date;
            return DateTime.TryParseExact(text, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out date) ? date : DateTime.Parse(text);
        }

        /// <summary>
        /// Applies a DataView RowFilter expression to the bound view. The grid then shows only
        /// matching rows, and SaveJobsListAsXML also writes only those, because it saves the view.
        /// An empty filter shows every row, and a malformed expression throws. Before BuildList
        /// there is no table and nothing happens.
        /// </summary>
        public void FilterList(string filter)
        {
            if (this.JobsTable != null)
            {
                this.JobsTable.DefaultView.RowFilter = filter;
            }
        }

        /// <summary>
        /// Empties the table and binds a copy of it. The copy keeps the columns and the JobUrl key
        /// but is a new DataTable object, so code still holding the old JobsTable reference keeps
        /// the old table. A missing or already empty table is left alone, and ListChanged then
        /// stays as it was.
        /// </summary>
        public void ClearJobsList()
        {
            if ((this.JobsTable != null) && (this.JobsTable.Rows.Count > 0))
            {
                this.JobsTable.Clear();
                this.JobsTable = this.JobsTable.Copy();
                this.ListChanged = true;
            }
        }

        /// <summary>
        /// Reads a saved list into the grid, adding to the rows already there. DTDs are rejected
        /// and no XmlResolver is set, so external references in the file are not resolved. Only the
        /// first table of the file is used. Each of its rows becomes a Job and goes through
        /// AddNewJobRow, so duplicate URLs are skipped and dates are normalized. A file that yields
        /// no table changes nothing.
        /// </summary>
        public void LoadListFromXML(string xmlFilePath)
        {
            DataSet set = new DataSet();
            FileStream stream = null;
            try
            {
                stream = new FileStream(xmlFilePath, FileMode.Open);
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                set.ReadXml(XmlReader.Create(stream, settings));
                if (set.Tables.Count > 0)
                {
                    DataTable table = set.Tables[0];
                    // Files without Applied or Notes columns still load: the missing columns are
                    // added empty, and an empty Applied becomes JobApplied.No below.
                    if (!table.Columns.Contains("Applied"))
                    {
                        table.Columns.Add("Applied");
                    }
                    if (!table.Columns.Contains("Notes"))
                    {
                        table.Columns.Add("Notes");
                    }
                    foreach (DataRow row in table.Rows)
                    {
                        Job job = new Job();
                        job.JobTitle = row["JobTitle"].ToString();
                        job.Company = row["Company"].ToString();
                        // A file that has a City column but no Location column has its City value
                        // read into Location.
                        job.Location = table.Columns.Contains("Location") ? row["Location"].ToString() : row["City"].ToString();
                        job.CompanyUrl = row["CompanyUrl"].ToString();
                        job.Date = row["Date"].ToString();
                        job.JobSite = row["JobSite"].ToString();
                        job.JobUrl = row["JobUrl"].ToString();
                        if (row["Applied"].ToString() == string.Empty)
                        {
                            row["Applied"] = JobApplied.No.ToString();
                        }
                        job.Applied = row["Applied"].ToString();
                        job.Notes = row["Notes"].ToString();
                        // In HistoryMode the file must have a VisitedDate column; reading a
                        // missing column throws and stops the load.
                        if (this.OpenMode == JobListOpenModes.HistoryMode)
                        {
                            job.VisitedDate = row["VisitedDate"].ToString();
                        }
                        this.AddNewJobRow(job);
                    }
                    table.Dispose();
                    // The list now matches the file, so ListChanged is cleared even though
                    // AddNewJobRow set it for every row.
                    this.ListChanged = false;
                    base.Focus();
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }
                set.Dispose();
            }
        }

        /// <summary>
        /// Appends the given jobs through AddNewJobRow, then clears ListChanged and focuses the
        /// grid; it does not empty the list first. If one job fails, the exception reaches the
        /// caller, the jobs before it stay, and ListChanged keeps the true that AddNewJobRow set.
        /// </summary>
        public void LoadList(List<Job> jobs)
        {
            try
            {
                foreach (Job job in jobs)
                {
                    this.AddNewJobRow(job);
                }
                this.ListChanged = false;
                base.Focus();
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Writes to a UTF-8 file, with indentation, the rows the view shows, after the filter and
        /// in the current sort order. The table is serialized with DataSet.GetXml, and that text is
        /// copied node by node into the file. Only element, text and end-element nodes are copied,
        /// so attributes are dropped. ListChanged is cleared only after the writer has been
        /// flushed.
        /// </summary>
        public void SaveJobsListAsXML(string xmlFilePath)
        {
            DataSet set = new DataSet();
            XmlTextReader reader = null;
            XmlTextWriter writer = null;
            try
            {
                // ToTable gives a standalone table of the view's rows, and putting it in a fresh
                // DataSet makes GetXml serialize only this table.
                set.Tables.Add(this.JobsTable.DefaultView.ToTable().Copy());
                // The GetXml text is read as an element fragment, so the reader walks the dataset
                // element and everything under it.
                reader = new XmlTextReader(set.GetXml(), XmlNodeType.Element, null);
                writer = new XmlTextWriter(xmlFilePath, Encoding.UTF8);
                writer.Formatting = Formatting.Indented;
                writer.WriteStartDocument();
                string elementName = string.Empty;
                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            // An empty element is closed at once, because the reader reports no
                            // separate EndElement for it.
                            if (!reader.IsEmptyElement)
                            {
                                writer.WriteStartElement(reader.Name);
                                elementName = reader.Name;
                                break;
                            }
                            writer.WriteStartElement(reader.Name);
                            writer.WriteEndElement();
                            break;

                        case XmlNodeType.Text:
                            // elementName holds the name of the last opened element. Date text is
                            // reparsed with the current culture and written as dd.MM.yyyy, which
                            // AddNewJobRow can parse again on load.
                            if (elementName == "Date")
                            {
                                DateTime date = DateTime.Parse(reader.Value.ToString());
                                writer.WriteString(date.ToString("dd.MM.yyyy"));
                            }
                            else
                            {
                                writer.WriteString(reader.Value.ToString());
                            }
                            break;

                        case XmlNodeType.EndElement:
                            writer.WriteEndElement();
                            break;
                    }
                }
                writer.WriteEndDocument();
                writer.Flush();
                this.ListChanged = false;
            }
            catch (Exception exception)
            {
                throw exception;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
                if (writer != null)
                {
                    writer.Close();
                }
                set.Dispose();
            }
        }

        /// <summary>
        /// Deletes the bound row behind each selected grid row; in HistoryMode, or with an empty
        /// grid, it does nothing. Refresh repaints the grid, and ListChanged is set. Delete also
        /// raises SetResults and SetSaveStatus after calling it.
        /// </summary>
        public void DeleteJobRow()
        {
            if ((this.OpenMode != JobListOpenModes.HistoryMode) && (base.Rows.Count != 0))
            {
                foreach (DataGridViewRow row in base.SelectedRows)
                {
                    DataRowView dataBoundItem = row.DataBoundItem as DataRowView;
                    dataBoundItem.Delete();
                }
                this.Refresh();
                this.ListChanged = true;
            }
        }

        /// <summary>
        /// Sets Applied to the Yes text on each selected row whose value differs. BeginEdit and
        /// EndEdit commit each change to the table, and Refresh then repaints, so RowPrePaint shows
        /// the new icons.
        /// </summary>
        public void MarkJobAsApplied()
        {
            if (base.Rows.Count != 0)
            {
                foreach (DataGridViewRow row in base.SelectedRows)
                {
                    DataRowView dataBoundItem = row.DataBoundItem as DataRowView;
                    if (dataBoundItem["Applied"].ToString() != JobApplied.Yes.ToString())
                    {
                        dataBoundItem.BeginEdit();
                        dataBoundItem["Applied"] = JobApplied.Yes.ToString();
                        dataBoundItem.EndEdit();
                    }
                }
                this.Refresh();
                this.ListChanged = true;
            }
        }

        /// <summary>
        /// Works like MarkJobAsApplied but writes the No text. A row whose Applied value is empty
        /// counts as different and is set to No.
        /// </summary>
        public void MarkJobAsUnapplied()
        {
            if (base.Rows.Count != 0)
            {
                foreach (DataGridViewRow row in base.SelectedRows)
                {
                    DataRowView dataBoundItem = row.DataBoundItem as DataRowView;
                    if (dataBoundItem["Applied"].ToString() != JobApplied.No.ToString())
                    {
                        dataBoundItem.BeginEdit();
                        dataBoundItem["Applied"] = JobApplied.No.ToString();
                        dataBoundItem.EndEdit();
                    }
                }
                this.Refresh();
                this.ListChanged = true;
            }
        }

        /// <summary>
        /// Opens NoteEditForm modally and writes the note it returns to every selected row. The
        /// dialog starts with the row's note only when exactly one row is selected; with several it
        /// starts empty, and on OK they all get the same text. An empty result clears the note,
        /// which RowPrePaint shows as no icon. Cancel leaves the rows and ListChanged untouched.
        /// </summary>
        public void EditNote()
        {
            if ((base.Rows.Count != 0) && (base.SelectedRows.Count != 0))
            {
                string note = string.Empty;
                if (base.SelectedRows.Count == 1)
                {
                    DataRowView dataBoundItem = base.SelectedRows[0].DataBoundItem as DataRowView;
                    if (dataBoundItem["Notes"] != null)
                    {
                        note = dataBoundItem["Notes"].ToString();
                    }
                }
                NoteEditForm form = new NoteEditForm(note, this.ResourceManager);
                DialogResult result = form.ShowDialog();
                if (result == DialogResult.OK)
                {
                    foreach (DataGridViewRow row in base.SelectedRows)
                    {
                        DataRowView dataBoundItem = row.DataBoundItem as DataRowView;
                        // Rows that already hold the new text are not edited.
                        if (dataBoundItem["Notes"].ToString() != form.Note)
                        {
                            dataBoundItem.BeginEdit();
                            if (form.Note != string.Empty)
                            {
                                dataBoundItem["Notes"] = form.Note;
                            }
                            else
                            {
                                dataBoundItem["Notes"] = null;
                            }
                            dataBoundItem.EndEdit();
                        }
                    }
                    this.Refresh();
                    this.ListChanged = true;
                }
                form.Close();
                form.Dispose();
            }
        }

        /// <summary>
        /// Clears the note on each selected row that has one, then repaints and sets ListChanged.
        /// </summary>
        public void RemoveNote()
        {
            if (base.Rows.Count != 0)
            {
                foreach (DataGridViewRow row in base.SelectedRows)
                {
                    string note = string.Empty;
                    DataRowView dataBoundItem = row.DataBoundItem as DataRowView;
                    if (dataBoundItem["Notes"] != null)
                    {
                        note = dataBoundItem["Notes"].ToString();
                    }
                    if (note != string.Empty)
                    {
                        dataBoundItem.BeginEdit();
                        dataBoundItem["Notes"] = null;
                        dataBoundItem.EndEdit();
                    }
                }
                this.Refresh();
                this.ListChanged = true;
            }
        }

        /// <summary>
        /// Asks for a recipient and a message in MailEditForm, and copies both out before the form
        /// is disposed. On OK it starts SendMail on a new thread, then shows the wait dialog
        /// modally; the dialog blocks the UI until SendMail closes it through CloseWaitForm.
        /// Without a selection nothing happens.
        /// </summary>
        public void SendByMail()
        {
            if ((base.Rows.Count != 0) && (base.SelectedRows.Count != 0))
            {
                MailEditForm form = new MailEditForm(this.ResourceManager);
                DialogResult result = form.ShowDialog();
                string to = form.To;
                string message = form.Message;
                form.Dispose();
                if (result == DialogResult.OK)
                {
                    // The anonymous method captures to and message, which were read before the
                    // form was disposed.
                    new Thread(delegate() {
                        this.SendMail(to, message);
                    }).Start();
                    this.waitForm = new WaitForm(this.ResourceManager.GetString("msg_wait_MailSending"));
                    this.waitForm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Reads the HTML template through WebClient at the relative address MailTemplate.htm and
        /// decodes it as UTF-8. SendMail fills it with string.Format, so the template uses
        /// placeholders 0 to 3, and any literal brace in it has to be doubled.
        /// </summary>
        private string GetMailTemplate()
        {
            WebClient client = new WebClient();
            client.Encoding = Encoding.UTF8;
            return client.DownloadString("MailTemplate.htm");
        }

        /// <summary>
        /// Runs on the worker thread that SendByMail starts. It builds one table row per selected
        /// job, with the job URL as the link and the title and company as text, and fills the
        /// template: placeholder 0 gets the start text, 1 the message label followed by the user's
        /// message, 2 the job table, and 3 the end text. Whether sending succeeds or throws, the
        /// wait dialog is closed before the result message is shown.
        /// </summary>
        private void SendMail(string to, string message)
        {
            string mailBody = string.Empty;
            try
            {
                mailBody = this.GetMailTemplate();
                string jobsHtml = "<table>";
                foreach (DataGridViewRow row in base.SelectedRows)
                {
                    DataRowView dataBoundItem = row.DataBoundItem as DataRowView;
                    // Values are HTML-encoded, so characters such as < or & in a title appear as
                    // text in the mail.
                    jobsHtml = jobsHtml + "<tr>\r\n                            <td>\r\n                                <a href=\"" + WebUtility.HtmlEncode(dataBoundItem["JobUrl"].ToString()) + "\">" + WebUtility.HtmlEncode(dataBoundItem["JobTitle"].ToString()) + "</a><label> - " + WebUtility.HtmlEncode(dataBoundItem["Company"].ToString()) + "</label>\r\n                            </td>\r\n                          </tr>";
                }
                jobsHtml = jobsHtml + "</table>";
                mailBody = string.Format(mailBody, new object[] { this.ResourceManager.GetString("MailTemplate_Start"), this.ResourceManager.GetString("MailTemplate_Message") + message, jobsHtml, this.ResourceManager.GetString("MailTemplate_End") });
                MailHelper.SendMail(this.SMTPSettings, to, this.ResourceManager.GetString("Mail_Subject"), mailBody, null);
                this.CloseWaitForm();
                this.ShowMessageForm(this.ResourceManager.GetString("Mail_SuccessMessage"), false);
            }
            catch
            {
                this.CloseWaitForm();
                this.ShowMessageForm(this.ResourceManager.GetString("Mail_FailMessage"), true);
            }
        }

        /// <summary>
        /// Called from the mail thread. Invoke runs it again on the UI thread and waits, so the
        /// worker stays blocked until the user closes the message box. isError selects the Hand
        /// icon; otherwise the Asterisk icon is used.
        /// </summary>
        private void ShowMessageForm(string message, bool isError)
        {
            if (base.InvokeRequired)
            {
                ShowMessageFormCallback method = new ShowMessageFormCallback(this.ShowMessageForm);
                base.Invoke(method, new object[] { message, isError });
            }
            else
            {
                KryptonMessageBox.Show(message, "Jobs Finder", MessageBoxButtons.OK, isError ? MessageBoxIcon.Hand : MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Closes waitForm on the UI thread, going through Invoke when called from the mail thread.
        /// Closing the modal dialog lets SendByMail return from its ShowDialog.
        /// </summary>
        private void CloseWaitForm()
        {
            if (base.InvokeRequired)
            {
                CloseWaitFormCallback method = new CloseWaitFormCallback(this.CloseWaitForm);
                base.Invoke(method, null);
            }
            else
            {
                this.waitForm.Close();
            }
        }

        /// <summary>
        /// Each menu edit is followed by a SetSaveStatus event that carries the current
        /// ListChanged, so the host sees the flag after the change.
        /// </summary>
        private void mnuMarkAsUnapplied_Click(object sender, EventArgs e)
        {
            this.MarkJobAsUnapplied();
            SetSaveStatusEventArgs args = new SetSaveStatusEventArgs(this.ListChanged);
            this.OnSetSaveStatus(args);
        }

        private void mnuMarkAsApplied_Click(object sender, EventArgs e)
        {
            this.MarkJobAsApplied();
            SetSaveStatusEventArgs args = new SetSaveStatusEventArgs(this.ListChanged);
            this.OnSetSaveStatus(args);
        }

        private void mnuEditNote_Click(object sender, EventArgs e)
        {
            this.EditNote();
            SetSaveStatusEventArgs args = new SetSaveStatusEventArgs(this.ListChanged);
            this.OnSetSaveStatus(args);
        }

        private void mnuRemoveNote_Click(object sender, EventArgs e)
        {
            this.RemoveNote();
            SetSaveStatusEventArgs args = new SetSaveStatusEventArgs(this.ListChanged);
            this.OnSetSaveStatus(args);
        }

        private void mnuSendMail_Click(object sender, EventArgs e)
        {
            this.SendByMail();
        }

        /// <summary>
        /// Takes the same path as the Delete key, InLoading check included.
        /// </summary>
        private void mnuDeleteJob_Click(object sender, EventArgs e)
        {
            this.Delete();
        }

        /// <summary>
        /// Clears all rows and raises both events. Unlike Delete it has no InLoading check of its
        /// own; SetMenu hides the item while loading.
        /// </summary>
        private void mnuClearList_Click(object sender, EventArgs e)
        {
            this.ClearJobsList();
            this.RefreshResults();
            this.ResetSaveStatus();
        }

        /// <summary>
        /// Raises SetSaveStatus with this grid as sender; with no subscribers nothing happens.
        /// </summary>
        protected virtual void OnSetSaveStatus(SetSaveStatusEventArgs e)
        {
            if (this.setSaveStatusHandler != null)
            {
                this.setSaveStatusHandler(this, e);
            }
        }

        /// <summary>
        /// Reports the current ListChanged to SetSaveStatus subscribers; Delete and the clear menu
        /// item call it after changing rows.
        /// </summary>
        public void ResetSaveStatus()
        {
            SetSaveStatusEventArgs e = new SetSaveStatusEventArgs(this.ListChanged);
            this.OnSetSaveStatus(e);
        }

        /// <summary>
        /// Raises SetResults with empty EventArgs, after deletes and clears.
        /// </summary>
        public void RefreshResults()
        {
            EventArgs e = new EventArgs();
            this.OnSetResults(e);
        }

        protected virtual void OnSetResults(EventArgs e)
        {
            if (this.setResultsHandler != null)
            {
                this.setResultsHandler(this, e);
            }
        }

        /// <summary>
        /// Clears the sort glyph on every column but the clicked one, then toggles the view's sort
        /// for the two image columns. Their Programmatic sort mode means the grid does not sort
        /// them itself; the text columns keep the grid's own header sorting. The toggle goes to
        /// DESC only when the current sort is exactly that column ascending, so from any other sort
        /// the first click gives ASC. Sorting compares the stored text, not the icons.
        /// </summary>
        private void JobsGrid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            string sort = string.Empty;
            foreach (DataGridViewColumn column in base.Columns)
            {
                if (column.Index != e.ColumnIndex)
                {
                    column.HeaderCell.SortGlyphDirection = SortOrder.None;
                }
            }
            if (base.Columns[e.ColumnIndex].Name == "Applied")
            {
                sort = this.JobsTable.DefaultView.Sort;
                sort = (sort == "Applied ASC") ? "Applied DESC" : "Applied ASC";
                this.JobsTable.DefaultView.Sort = sort;
                base.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = (sort == "Applied ASC") ? SortOrder.Ascending : SortOrder.Descending;
            }
            if (base.Columns[e.ColumnIndex].Name == "Notes")
            {
                sort = this.JobsTable.DefaultView.Sort;
                sort = (sort == "Notes ASC") ? "Notes DESC" : "Notes ASC";
                this.JobsTable.DefaultView.Sort = sort;
                base.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = (sort == "Notes ASC") ? SortOrder.Ascending : SortOrder.Descending;
            }
        }

        /// <summary>
        /// Set by the host while a load runs. While it is set, find and delete do nothing and most
        /// menu items are hidden.
        /// </summary>
        public bool InLoading { get; set; }

        /// <summary>
        /// Setting the table also makes it the grid's DataSource, so replacing it rebinds the grid.
        /// </summary>
        public DataTable JobsTable
        {
            get
            {
                return this.jobsTable;
            }
            set
            {
                this.jobsTable = value;
                base.DataSource = this.jobsTable;
            }
        }

        /// <summary>
        /// Set by adds and edits, and cleared by LoadList, LoadListFromXML and SaveJobsListAsXML;
        /// the SetSaveStatus event carries its value.
        /// </summary>
        public bool ListChanged
        {
            get
            {
                return this.listChanged;
            }
            set
            {
                this.listChanged = value;
            }
        }

        /// <summary>
        /// Sets every menu caption from the given manager and loads the menu and cell icons from
        /// it. It must be set before BuildList, which reads the column headers from it. The Applied
        /// and Notes cell icons come from the same applied and notes resources as the menu icons.
        /// Assigning null keeps the previous captions and icons.
        /// </summary>
        public ResourceManager ResourceManager
        {
            get
            {
                return this.resourceManager;
            }
            set
            {
                this.resourceManager = value;
                if (this.resourceManager != null)
                {
                    this.mnuGrid.Items["mnuCompanyDetails"].Text = this.resourceManager.GetString("mnuCompanyDetails_Text");
                    this.mnuGrid.Items["mnuJobDetails"].Text = this.resourceManager.GetString("mnuJobDetails_Text");
                    this.mnuGrid.Items["mnuFindInList"].Text = this.resourceManager.GetString("mnuFindInList_Text");
                    this.mnuGrid.Items["mnuMarkAsApplied"].Text = this.ResourceManager.GetString("mnuMarkAsApplied_Text");
                    this.mnuGrid.Items["mnuMarkAsUnapplied"].Text = this.ResourceManager.GetString("mnuMarkAsUnapplied_Text");
                    this.mnuGrid.Items["mnuEditNote"].Text = this.ResourceManager.GetString("mnuEditNote_Text");
                    this.mnuGrid.Items["mnuRemoveNote"].Text = this.ResourceManager.GetString("mnuRemoveNote_Text");
                    this.mnuGrid.Items["mnuDeleteJob"].Text = this.ResourceManager.GetString("mnuDeleteJob_Text");
                    this.mnuGrid.Items["mnuClearList"].Text = this.ResourceManager.GetString("mnuClearList_Text");
                    this.mnuGrid.Items["mnuSaveList"].Text = this.ResourceManager.GetString("mnuSaveList_Text");
                    this.mnuGrid.Items["mnuLoadList"].Text = this.ResourceManager.GetString("mnuLoadJobsList_Text");
                    this.mnuGrid.Items["mnuSendMail"].Text = this.ResourceManager.GetString("mnuSendMail_Text");
                    this.mnuGrid.Items["mnuCompanyDetails"].Image = (Image) this.ResourceManager.GetObject("page");
                    this.mnuGrid.Items["mnuJobDetails"].Image = (Image) this.ResourceManager.GetObject("page");
                    this.mnuGrid.Items["mnuFindInList"].Image = (Image) this.ResourceManager.GetObject("find");
                    this.mnuGrid.Items["mnuMarkAsApplied"].Image = (Image) this.ResourceManager.GetObject("applied");
                    this.mnuGrid.Items["mnuEditNote"].Image = (Image) this.ResourceManager.GetObject("notes");
                    this.mnuGrid.Items["mnuDeleteJob"].Image = (Image) this.ResourceManager.GetObject("delete");
                    this.mnuGrid.Items["mnuClearList"].Image = (Image) this.ResourceManager.GetObject("clear");
                    this.mnuGrid.Items["mnuSaveList"].Image = (Image) this.ResourceManager.GetObject("save");
                    this.mnuGrid.Items["mnuLoadList"].Image = (Image) this.ResourceManager.GetObject("open");
                    this.mnuGrid.Items["mnuSendMail"].Image = (Image) this.ResourceManager.GetObject("mail");
                    this.appliedImage = (Image)this.ResourceManager.GetObject("applied");
                    this.notesImage = (Image)this.ResourceManager.GetObject("notes");
                }
            }
        }

        /// <summary>
        /// Handed to MailHelper.SendMail for each mail that SendMail sends.
        /// </summary>
        public SMTPSettings SMTPSettings { get; set; }

        private string SavingPath { get; set; }

        /// <summary>
        /// HistoryMode adds VisitedDate, leaves out the JobUrl key so duplicate URLs are kept,
        /// skips row deletion and hides the editing menu items. It has to be set before BuildList.
        /// </summary>
        public JobListOpenModes OpenMode { get; set; }

        private string ListName { get; set; }

        private string XMLFileName { get; set; }

        /// <summary>
        /// Delegate types used with Invoke to get back to the UI thread from the mail thread.
        /// </summary>
        private delegate void CloseWaitFormCallback();

        private delegate void ShowMessageFormCallback(string message, bool isError);
    }
}
