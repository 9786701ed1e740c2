namespace JobsFinder
{
	public partial class JobsSearchForm : global::ComponentFactory.Krypton.Toolkit.KryptonForm
	{
		private global::System.ComponentModel.IContainer components;
	
		private global::ComponentFactory.Krypton.Toolkit.KryptonPanel pnlFilter;
	
		private global::System.Windows.Forms.MenuStrip mnuFilter;
	
		private global::System.Windows.Forms.ToolStripMenuItem mnuSaveFilter;
	
		private global::System.Windows.Forms.ToolStripMenuItem mnuSaveFilterAs;
	
		private global::System.Windows.Forms.ToolStripMenuItem mnuLoadFilter;
	
		private global::System.Windows.Forms.ToolStripMenuItem mnuResetFilter;
	
		private global::ComponentFactory.Krypton.Toolkit.KryptonLabel lblKeyword;
	
		internal global::ComponentFactory.Krypton.Toolkit.KryptonTextBox txtKeyword;
	
		private global::ComponentFactory.Krypton.Toolkit.KryptonLabel lblDomains;
	
		internal global::System.Windows.Forms.CheckedListBox clbDomains;
	
		private global::ComponentFactory.Krypton.Toolkit.KryptonButton btnUncheckAll;
	
		private global::ComponentFactory.Krypton.Toolkit.KryptonLabel lblLocation;
	
		internal global::System.Windows.Forms.ComboBox cmbLocation;
	
		private global::ComponentFactory.Krypton.Toolkit.KryptonLabel lblSearchDuration;
	
		internal global::System.Windows.Forms.ComboBox cmbSearchInterval;
	
		private global::ComponentFactory.Krypton.Toolkit.KryptonLabel lblJobType;
	
		internal global::System.Windows.Forms.ComboBox cmbJobType;
	
		private global::ComponentFactory.Krypton.Toolkit.KryptonLabel lblCareerLevel;
	
		internal global::System.Windows.Forms.ComboBox cmbCareerLevel;
	
		internal global::System.Windows.Forms.CheckBox chkExcludeToateOrasele;
	
		private global::System.Windows.Forms.GroupBox grpJobSites;
	
		internal global::System.Windows.Forms.CheckBox chkMyJob;
	
		internal global::System.Windows.Forms.CheckBox chkeJobs;
	
		internal global::System.Windows.Forms.CheckBox chkRomJob;
	
		internal global::System.Windows.Forms.CheckBox chkWowJob;
	
		internal global::System.Windows.Forms.CheckBox chkHipo;
	
		internal global::System.Windows.Forms.CheckBox chkAddAsAlert;
	
		internal global::ComponentFactory.Krypton.Toolkit.KryptonButton btnSearch;
	
		internal global::ComponentFactory.Krypton.Toolkit.KryptonLabel lblInitializationMsg;
	
		internal global::AC.ExtendedRenderer.Navigator.KryptonTabControl tbJobs;
	
		internal global::System.Windows.Forms.TabPage tpJobs;
	
		internal global::JobsFinder.Controls.JFGrid dg;
	
		private global::System.Windows.Forms.Timer timerSearch;
	
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	
		private void InitializeComponent()
		{
			this.components = new global::System.ComponentModel.Container();
			this.pnlFilter = new global::ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.mnuFilter = new global::System.Windows.Forms.MenuStrip();
			this.mnuSaveFilter = new global::System.Windows.Forms.ToolStripMenuItem();
			this.mnuSaveFilterAs = new global::System.Windows.Forms.ToolStripMenuItem();
			this.mnuLoadFilter = new global::System.Windows.Forms.ToolStripMenuItem();
			this.mnuResetFilter = new global::System.Windows.Forms.ToolStripMenuItem();
			this.lblKeyword = new global::ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.txtKeyword = new global::ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.lblDomains = new global::ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.clbDomains = new global::System.Windows.Forms.CheckedListBox();
			this.btnUncheckAll = new global::ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.lblLocation = new global::ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.cmbLocation = new global::System.Windows.Forms.ComboBox();
			this.lblSearchDuration = new global::ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.cmbSearchInterval = new global::System.Windows.Forms.ComboBox();
			this.lblJobType = new global::ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.cmbJobType = new global::System.Windows.Forms.ComboBox();
			this.lblCareerLevel = new global::ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.cmbCareerLevel = new global::System.Windows.Forms.ComboBox();
			this.chkExcludeToateOrasele = new global::System.Windows.Forms.CheckBox();
			this.grpJobSites = new global::System.Windows.Forms.GroupBox();
			this.chkMyJob = new global::System.Windows.Forms.CheckBox();
			this.chkeJobs = new global::System.Windows.Forms.CheckBox();
			this.chkRomJob = new global::System.Windows.Forms.CheckBox();
			this.chkWowJob = new global::System.Windows.Forms.CheckBox();
			this.chkHipo = new global::System.Windows.Forms.CheckBox();
			this.chkAddAsAlert = new global::System.Windows.Forms.CheckBox();
			this.btnSearch = new global::ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.lblInitializationMsg = new global::ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.tbJobs = new global::AC.ExtendedRenderer.Navigator.KryptonTabControl();
			this.tpJobs = new global::System.Windows.Forms.TabPage();
			this.dg = new global::JobsFinder.Controls.JFGrid();
			this.timerSearch = new global::System.Windows.Forms.Timer(this.components);
			this.pnlFilter.SuspendLayout();
			this.mnuFilter.SuspendLayout();
			this.grpJobSites.SuspendLayout();
			this.tbJobs.SuspendLayout();
			this.tpJobs.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)this.dg).BeginInit();
			base.SuspendLayout();
			this.pnlFilter.AutoScroll = true;
			this.pnlFilter.Controls.Add(this.lblInitializationMsg);
			this.pnlFilter.Controls.Add(this.btnSearch);
			this.pnlFilter.Controls.Add(this.chkAddAsAlert);
			this.pnlFilter.Controls.Add(this.grpJobSites);
			this.pnlFilter.Controls.Add(this.chkExcludeToateOrasele);
			this.pnlFilter.Controls.Add(this.cmbCareerLevel);
			this.pnlFilter.Controls.Add(this.lblCareerLevel);
			this.pnlFilter.Controls.Add(this.cmbJobType);
			this.pnlFilter.Controls.Add(this.lblJobType);
			this.pnlFilter.Controls.Add(this.cmbSearchInterval);
			this.pnlFilter.Controls.Add(this.lblSearchDuration);
			this.pnlFilter.Controls.Add(this.cmbLocation);
			this.pnlFilter.Controls.Add(this.lblLocation);
			this.pnlFilter.Controls.Add(this.btnUncheckAll);
			this.pnlFilter.Controls.Add(this.clbDomains);
			this.pnlFilter.Controls.Add(this.lblDomains);
			this.pnlFilter.Controls.Add(this.txtKeyword);
			this.pnlFilter.Controls.Add(this.lblKeyword);
			this.pnlFilter.Controls.Add(this.mnuFilter);
			this.pnlFilter.Dock = global::System.Windows.Forms.DockStyle.Left;
			this.pnlFilter.Location = new global::System.Drawing.Point(0, 0);
			this.pnlFilter.Name = "pnlFilter";
			this.pnlFilter.PanelBackStyle = global::ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
			this.pnlFilter.Size = new global::System.Drawing.Size(280, 737);
			this.pnlFilter.TabIndex = 0;
			// The strip stays in this panel: without AllowMerge false the MDI parent would take
			// its items into its own menu.
			this.mnuFilter.AllowMerge = false;
			this.mnuFilter.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[]
			{
				this.mnuSaveFilter,
				this.mnuSaveFilterAs,
				this.mnuLoadFilter,
				this.mnuResetFilter
			});
			this.mnuFilter.LayoutStyle = global::System.Windows.Forms.ToolStripLayoutStyle.Flow;
			this.mnuFilter.Location = new global::System.Drawing.Point(0, 0);
			this.mnuFilter.Name = "mnuFilter";
			this.mnuFilter.Size = new global::System.Drawing.Size(280, 46);
			this.mnuFilter.TabIndex = 0;
			this.mnuSaveFilter.Name = "mnuSaveFilter";
			this.mnuSaveFilter.Size = new global::System.Drawing.Size(80, 20);
			this.mnuSaveFilter.Text = "Save Filter";
			this.mnuSaveFilter.Click += new global::System.EventHandler(this.mnuSaveFilter_Click);
			this.mnuSaveFilterAs.Name = "mnuSaveFilterAs";
			this.mnuSaveFilterAs.Size = new global::System.Drawing.Size(110, 20);
			this.mnuSaveFilterAs.Text = "Save Filter As...";
			this.mnuSaveFilterAs.Click += new global::System.EventHandler(this.mnuSaveFilterAs_Click);
			this.mnuLoadFilter.Name = "mnuLoadFilter";
			this.mnuLoadFilter.Size = new global::System.Drawing.Size(90, 20);
			this.mnuLoadFilter.Text = "Load Filter...";
			this.mnuLoadFilter.Click += new global::System.EventHandler(this.mnuLoadFilter_Click);
			this.mnuResetFilter.Name = "mnuResetFilter";
			this.mnuResetFilter.Size = new global::System.Drawing.Size(85, 20);
			this.mnuResetFilter.Text = "Reset Filter";
			this.mnuResetFilter.Click += new global::System.EventHandler(this.mnuResetFilter_Click);
			this.lblKeyword.Location = new global::System.Drawing.Point(8, 54);
			this.lblKeyword.Name = "lblKeyword";
			this.lblKeyword.Size = new global::System.Drawing.Size(57, 16);
			this.lblKeyword.TabIndex = 1;
			this.lblKeyword.Values.Text = "Keyword:";
			this.txtKeyword.Location = new global::System.Drawing.Point(8, 72);
			this.txtKeyword.Name = "txtKeyword";
			this.txtKeyword.Size = new global::System.Drawing.Size(250, 20);
			this.txtKeyword.TabIndex = 2;
			this.lblDomains.Location = new global::System.Drawing.Point(8, 100);
			this.lblDomains.Name = "lblDomains";
			this.lblDomains.Size = new global::System.Drawing.Size(54, 16);
			this.lblDomains.TabIndex = 3;
			this.lblDomains.Values.Text = "Domains:";
			this.clbDomains.CheckOnClick = true;
			this.clbDomains.IntegralHeight = false;
			this.clbDomains.Location = new global::System.Drawing.Point(8, 118);
			this.clbDomains.Name = "clbDomains";
			this.clbDomains.Size = new global::System.Drawing.Size(250, 130);
			this.clbDomains.TabIndex = 4;
			this.btnUncheckAll.Location = new global::System.Drawing.Point(8, 252);
			this.btnUncheckAll.Name = "btnUncheckAll";
			this.btnUncheckAll.Size = new global::System.Drawing.Size(110, 25);
			this.btnUncheckAll.TabIndex = 5;
			this.btnUncheckAll.Values.Text = "Uncheck All";
			this.btnUncheckAll.Click += new global::System.EventHandler(this.btnUncheckAll_Click);
			this.lblLocation.Location = new global::System.Drawing.Point(8, 286);
			this.lblLocation.Name = "lblLocation";
			this.lblLocation.Size = new global::System.Drawing.Size(57, 16);
			this.lblLocation.TabIndex = 6;
			this.lblLocation.Values.Text = "Location:";
			this.cmbLocation.AutoCompleteMode = global::System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbLocation.AutoCompleteSource = global::System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbLocation.Location = new global::System.Drawing.Point(8, 304);
			this.cmbLocation.Name = "cmbLocation";
			this.cmbLocation.Size = new global::System.Drawing.Size(250, 21);
			this.cmbLocation.TabIndex = 7;
			this.lblSearchDuration.Location = new global::System.Drawing.Point(8, 333);
			this.lblSearchDuration.Name = "lblSearchDuration";
			this.lblSearchDuration.Size = new global::System.Drawing.Size(95, 16);
			this.lblSearchDuration.TabIndex = 8;
			this.lblSearchDuration.Values.Text = "Search duration:";
			this.cmbSearchInterval.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSearchInterval.Location = new global::System.Drawing.Point(8, 351);
			this.cmbSearchInterval.Name = "cmbSearchInterval";
			this.cmbSearchInterval.Size = new global::System.Drawing.Size(250, 21);
			this.cmbSearchInterval.TabIndex = 9;
			this.lblJobType.Location = new global::System.Drawing.Point(8, 380);
			this.lblJobType.Name = "lblJobType";
			this.lblJobType.Size = new global::System.Drawing.Size(57, 16);
			this.lblJobType.TabIndex = 10;
			this.lblJobType.Values.Text = "Job Type:";
			this.cmbJobType.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbJobType.Location = new global::System.Drawing.Point(8, 398);
			this.cmbJobType.Name = "cmbJobType";
			this.cmbJobType.Size = new global::System.Drawing.Size(250, 21);
			this.cmbJobType.TabIndex = 11;
			this.lblCareerLevel.Location = new global::System.Drawing.Point(8, 427);
			this.lblCareerLevel.Name = "lblCareerLevel";
			this.lblCareerLevel.Size = new global::System.Drawing.Size(82, 16);
			this.lblCareerLevel.TabIndex = 12;
			this.lblCareerLevel.Values.Text = "Career Level:";
			this.cmbCareerLevel.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCareerLevel.Location = new global::System.Drawing.Point(8, 445);
			this.cmbCareerLevel.Name = "cmbCareerLevel";
			this.cmbCareerLevel.Size = new global::System.Drawing.Size(250, 21);
			this.cmbCareerLevel.TabIndex = 13;
			this.chkExcludeToateOrasele.AutoSize = true;
			this.chkExcludeToateOrasele.Location = new global::System.Drawing.Point(8, 474);
			this.chkExcludeToateOrasele.Name = "chkExcludeToateOrasele";
			this.chkExcludeToateOrasele.Size = new global::System.Drawing.Size(135, 17);
			this.chkExcludeToateOrasele.TabIndex = 14;
			this.chkExcludeToateOrasele.Text = "Exclude toate orasele";
			this.grpJobSites.Controls.Add(this.chkHipo);
			this.grpJobSites.Controls.Add(this.chkWowJob);
			this.grpJobSites.Controls.Add(this.chkRomJob);
			this.grpJobSites.Controls.Add(this.chkeJobs);
			this.grpJobSites.Controls.Add(this.chkMyJob);
			this.grpJobSites.Location = new global::System.Drawing.Point(8, 498);
			this.grpJobSites.Name = "grpJobSites";
			this.grpJobSites.Size = new global::System.Drawing.Size(250, 132);
			this.grpJobSites.TabIndex = 15;
			this.grpJobSites.TabStop = false;
			this.grpJobSites.Text = "Job Sites";
			this.chkMyJob.AutoSize = true;
			this.chkMyJob.Location = new global::System.Drawing.Point(12, 20);
			this.chkMyJob.Name = "chkMyJob";
			this.chkMyJob.Size = new global::System.Drawing.Size(58, 17);
			this.chkMyJob.TabIndex = 0;
			this.chkMyJob.Text = "MyJob";
			this.chkeJobs.AutoSize = true;
			this.chkeJobs.Location = new global::System.Drawing.Point(12, 41);
			this.chkeJobs.Name = "chkeJobs";
			this.chkeJobs.Size = new global::System.Drawing.Size(53, 17);
			this.chkeJobs.TabIndex = 1;
			this.chkeJobs.Text = "eJobs";
			this.chkRomJob.AutoSize = true;
			this.chkRomJob.Location = new global::System.Drawing.Point(12, 62);
			this.chkRomJob.Name = "chkRomJob";
			this.chkRomJob.Size = new global::System.Drawing.Size(64, 17);
			this.chkRomJob.TabIndex = 2;
			this.chkRomJob.Text = "RomJob";
			this.chkWowJob.AutoSize = true;
			this.chkWowJob.Location = new global::System.Drawing.Point(12, 83);
			this.chkWowJob.Name = "chkWowJob";
			this.chkWowJob.Size = new global::System.Drawing.Size(66, 17);
			this.chkWowJob.TabIndex = 3;
			this.chkWowJob.Text = "WowJob";
			this.chkHipo.AutoSize = true;
			this.chkHipo.Location = new global::System.Drawing.Point(12, 104);
			this.chkHipo.Name = "chkHipo";
			this.chkHipo.Size = new global::System.Drawing.Size(46, 17);
			this.chkHipo.TabIndex = 4;
			this.chkHipo.Text = "Hipo";
			this.chkAddAsAlert.AutoSize = true;
			this.chkAddAsAlert.Location = new global::System.Drawing.Point(8, 638);
			this.chkAddAsAlert.Name = "chkAddAsAlert";
			this.chkAddAsAlert.Size = new global::System.Drawing.Size(84, 17);
			this.chkAddAsAlert.TabIndex = 16;
			this.chkAddAsAlert.Text = "Add as alert";
			this.btnSearch.Location = new global::System.Drawing.Point(8, 664);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new global::System.Drawing.Size(110, 30);
			this.btnSearch.TabIndex = 17;
			this.btnSearch.Values.Text = "Search>>";
			this.btnSearch.Click += new global::System.EventHandler(this.btnSearch_Click);
			this.lblInitializationMsg.Location = new global::System.Drawing.Point(126, 671);
			this.lblInitializationMsg.Name = "lblInitializationMsg";
			this.lblInitializationMsg.Size = new global::System.Drawing.Size(120, 16);
			this.lblInitializationMsg.TabIndex = 18;
			this.lblInitializationMsg.Values.Text = "Searching for jobs...";
			this.lblInitializationMsg.Visible = false;
			this.tbJobs.AllowCloseButton = false;
			this.tbJobs.AllowContextButton = true;
			this.tbJobs.AllowNavigatorButtons = true;
			this.tbJobs.AllowSelectedTabHigh = true;
			this.tbJobs.BorderWidth = 1;
			this.tbJobs.Controls.Add(this.tpJobs);
			this.tbJobs.CornerRoundRadiusWidth = 2;
			this.tbJobs.CornerSymmetry = global::AC.ExtendedRenderer.Navigator.KryptonTabControl.CornSymmetry.All;
			this.tbJobs.CornerType = global::AC.ExtendedRenderer.Toolkit.Drawing.DrawingMethods.CornerType.Round;
			this.tbJobs.CornerWidth = global::AC.ExtendedRenderer.Navigator.KryptonTabControl.CornWidth.Custom;
			this.tbJobs.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.tbJobs.DrawMode = global::System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
			this.tbJobs.HotTrack = true;
			this.tbJobs.ItemSize = new global::System.Drawing.Size(120, 35);
			this.tbJobs.Location = new global::System.Drawing.Point(280, 0);
			this.tbJobs.Name = "tbJobs";
			this.tbJobs.PreserveTabColor = false;
			this.tbJobs.SelectedIndex = 0;
			this.tbJobs.ShowToolTips = true;
			this.tbJobs.Size = new global::System.Drawing.Size(704, 737);
			this.tbJobs.SizeMode = global::System.Windows.Forms.TabSizeMode.Fixed;
			this.tbJobs.TabIndex = 1;
			this.tbJobs.UseExtendedLayout = false;
			this.tpJobs.Controls.Add(this.dg);
			this.tpJobs.Location = new global::System.Drawing.Point(4, 39);
			this.tpJobs.Margin = new global::System.Windows.Forms.Padding(0);
			this.tpJobs.Name = "tpJobs";
			this.tpJobs.Size = new global::System.Drawing.Size(696, 694);
			this.tpJobs.TabIndex = 0;
			this.tpJobs.Text = "Jobs";
			this.tpJobs.UseVisualStyleBackColor = true;
			// AllowDrop stays false: the grid is a drag source, so its jobs can be dropped on a
			// jobs list.
			this.dg.AllowDrop = false;
			this.dg.AllowUserToAddRows = false;
			this.dg.AllowUserToDeleteRows = false;
			this.dg.AllowUserToResizeRows = false;
			this.dg.ColumnHeadersHeight = 20;
			this.dg.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.dg.GridStyles.Style = global::ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Sheet;
			this.dg.GridStyles.StyleBackground = global::ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlAlternate;
			this.dg.GridStyles.StyleColumn = global::ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
			this.dg.GridStyles.StyleDataCells = global::ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
			this.dg.GridStyles.StyleRow = global::ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
			this.dg.InLoading = false;
			this.dg.JobsTable = null;
			this.dg.ListChanged = false;
			this.dg.Location = new global::System.Drawing.Point(0, 0);
			this.dg.Name = "dg";
			this.dg.OpenMode = global::JobsFinder.Controls.JobListOpenModes.NonListMode;
			this.dg.ReadOnly = true;
			this.dg.ResourceManager = null;
			this.dg.RowHeadersVisible = false;
			this.dg.RowHeadersWidthSizeMode = global::System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.dg.SelectionMode = global::System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dg.Size = new global::System.Drawing.Size(696, 694);
			this.dg.SMTPSettings = null;
			this.dg.StateNormal.DataCell.Back.ColorStyle = global::ComponentFactory.Krypton.Toolkit.PaletteColorStyle.TabHighProfile;
			this.dg.TabIndex = 0;
			this.dg.SetResults += new global::JobsFinder.Controls.SetResultsHandler(this.dg_SetResults);
			this.dg.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.dg_MouseDown);
			this.timerSearch.Interval = 250;
			this.timerSearch.Tick += new global::System.EventHandler(this.timerSearch_Tick);
			base.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new global::System.Drawing.Size(984, 737);
			base.Controls.Add(this.tbJobs);
			base.Controls.Add(this.pnlFilter);
			this.DoubleBuffered = true;
			base.Name = "JobsSearchForm";
			base.ShowInTaskbar = false;
			base.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Jobs Finder - Search";
			this.FormClosing += new global::System.Windows.Forms.FormClosingEventHandler(this.JobsSearchForm_FormClosing);
			this.pnlFilter.ResumeLayout(false);
			this.pnlFilter.PerformLayout();
			this.mnuFilter.ResumeLayout(false);
			this.mnuFilter.PerformLayout();
			this.grpJobSites.ResumeLayout(false);
			this.grpJobSites.PerformLayout();
			this.tbJobs.ResumeLayout(false);
			this.tpJobs.ResumeLayout(false);
			((global::System.ComponentModel.ISupportInitialize)this.dg).EndInit();
			base.ResumeLayout(false);
		}
	}
}
