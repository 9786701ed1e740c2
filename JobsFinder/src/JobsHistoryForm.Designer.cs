namespace JobsFinder
{
	public partial class JobsHistoryForm : global::ComponentFactory.Krypton.Toolkit.KryptonForm
	{
		private global::System.ComponentModel.IContainer components;
	
		private global::System.Windows.Forms.ContextMenuStrip mnuDetailTabPage;
	
		private global::System.Windows.Forms.ToolStripMenuItem mnuViewInBrowser;
	
		private global::System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
	
		private global::System.Windows.Forms.ToolStripMenuItem mnuClose;
	
		private global::System.Windows.Forms.ToolStripMenuItem mnuCloseAll;
	
		private global::ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
	
		private global::AC.ExtendedRenderer.Navigator.KryptonTabControl tbJobs;
	
		private global::System.Windows.Forms.TabPage tpVisitedJobs;
	
		private global::System.Windows.Forms.ToolStripMenuItem mnuCloseAllButThis;
	
		private global::ComponentFactory.Krypton.Toolkit.KryptonButton btnClose;
	
		private global::ComponentFactory.Krypton.Toolkit.KryptonLabel lblListName;
	
		public global::JobsFinder.Controls.JFGrid dg;
	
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
			global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::JobsFinder.JobsHistoryForm));
			this.mnuDetailTabPage = new global::System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuViewInBrowser = new global::System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new global::System.Windows.Forms.ToolStripSeparator();
			this.mnuClose = new global::System.Windows.Forms.ToolStripMenuItem();
			this.mnuCloseAll = new global::System.Windows.Forms.ToolStripMenuItem();
			this.mnuCloseAllButThis = new global::System.Windows.Forms.ToolStripMenuItem();
			this.kryptonPanel1 = new global::ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.lblListName = new global::ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.btnClose = new global::ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.tbJobs = new global::AC.ExtendedRenderer.Navigator.KryptonTabControl();
			this.tpVisitedJobs = new global::System.Windows.Forms.TabPage();
			this.dg = new global::JobsFinder.Controls.JFGrid();
			this.mnuDetailTabPage.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)this.kryptonPanel1).BeginInit();
			this.kryptonPanel1.SuspendLayout();
			this.tbJobs.SuspendLayout();
			this.tpVisitedJobs.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)this.dg).BeginInit();
			base.SuspendLayout();
			this.mnuDetailTabPage.Font = new global::System.Drawing.Font("Segoe UI", 9f);
			this.mnuDetailTabPage.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[]
			{
				this.mnuViewInBrowser,
				this.toolStripSeparator1,
				this.mnuClose,
				this.mnuCloseAll,
				this.mnuCloseAllButThis
			});
			this.mnuDetailTabPage.Name = "ctxMenuJobTabPage";
			this.mnuDetailTabPage.Size = new global::System.Drawing.Size(167, 98);
			this.mnuDetailTabPage.Opening += new global::System.ComponentModel.CancelEventHandler(this.mnuDetailTabPage_Opening);
			this.mnuViewInBrowser.Image = (global::System.Drawing.Image)resources.GetObject("mnuViewInBrowser.Image");
			this.mnuViewInBrowser.Name = "mnuViewInBrowser";
			this.mnuViewInBrowser.Size = new global::System.Drawing.Size(166, 22);
			this.mnuViewInBrowser.Text = "View in Browser";
			this.mnuViewInBrowser.Click += new global::System.EventHandler(this.mnuViewInBrowser_Click);
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new global::System.Drawing.Size(163, 6);
			this.mnuClose.Name = "mnuClose";
			this.mnuClose.Size = new global::System.Drawing.Size(166, 22);
			this.mnuClose.Text = "Close";
			this.mnuClose.Click += new global::System.EventHandler(this.mnuClose_Click);
			this.mnuCloseAll.Name = "mnuCloseAll";
			this.mnuCloseAll.Size = new global::System.Drawing.Size(166, 22);
			this.mnuCloseAll.Text = "Close All";
			this.mnuCloseAll.Click += new global::System.EventHandler(this.mnuCloseAll_Click);
			this.mnuCloseAllButThis.Name = "mnuCloseAllButThis";
			this.mnuCloseAllButThis.Size = new global::System.Drawing.Size(166, 22);
			this.mnuCloseAllButThis.Text = "Close All But This";
			this.mnuCloseAllButThis.Click += new global::System.EventHandler(this.mnuCloseAllButThis_Click);
			this.kryptonPanel1.Controls.Add(this.lblListName);
			this.kryptonPanel1.Controls.Add(this.btnClose);
			this.kryptonPanel1.Dock = global::System.Windows.Forms.DockStyle.Top;
			this.kryptonPanel1.Location = new global::System.Drawing.Point(0, 0);
			this.kryptonPanel1.Name = "kryptonPanel1";
			this.kryptonPanel1.PanelBackStyle = global::ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ButtonCustom1;
			this.kryptonPanel1.Size = new global::System.Drawing.Size(674, 30);
			this.kryptonPanel1.TabIndex = 3;
			this.lblListName.AutoSize = false;
			this.lblListName.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.lblListName.LabelStyle = global::ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
			this.lblListName.Location = new global::System.Drawing.Point(90, 0);
			this.lblListName.Name = "lblListName";
			this.lblListName.Size = new global::System.Drawing.Size(584, 30);
			this.lblListName.StateNormal.ShortText.TextH = global::ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
			this.lblListName.TabIndex = 22;
			this.lblListName.Values.Text = "";
			this.btnClose.Dock = global::System.Windows.Forms.DockStyle.Left;
			this.btnClose.Location = new global::System.Drawing.Point(0, 0);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new global::System.Drawing.Size(90, 30);
			this.btnClose.TabIndex = 20;
			this.btnClose.Values.Text = "Close";
			this.btnClose.Click += new global::System.EventHandler(this.btnClose_Click);
			this.tbJobs.AllowCloseButton = true;
			this.tbJobs.AllowContextButton = true;
			this.tbJobs.AllowNavigatorButtons = true;
			this.tbJobs.AllowSelectedTabHigh = true;
			this.tbJobs.BorderWidth = 1;
			this.tbJobs.ContextMenuStrip = this.mnuDetailTabPage;
			this.tbJobs.Controls.Add(this.tpVisitedJobs);
			this.tbJobs.CornerRoundRadiusWidth = 2;
			this.tbJobs.CornerSymmetry = global::AC.ExtendedRenderer.Navigator.KryptonTabControl.CornSymmetry.All;
			this.tbJobs.CornerType = global::AC.ExtendedRenderer.Toolkit.Drawing.DrawingMethods.CornerType.Round;
			this.tbJobs.CornerWidth = global::AC.ExtendedRenderer.Navigator.KryptonTabControl.CornWidth.Custom;
			this.tbJobs.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.tbJobs.DrawMode = global::System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
			this.tbJobs.HotTrack = true;
			this.tbJobs.ItemSize = new global::System.Drawing.Size(77, 25);
			this.tbJobs.Location = new global::System.Drawing.Point(0, 0);
			this.tbJobs.Name = "tbJobs";
			this.tbJobs.PreserveTabColor = false;
			this.tbJobs.SelectedIndex = 0;
			this.tbJobs.Size = new global::System.Drawing.Size(682, 537);
			this.tbJobs.TabIndex = 4;
			this.tbJobs.UseExtendedLayout = false;
			this.tbJobs.SelectedIndexChanged += new global::System.EventHandler(this.tbJobs_SelectedIndexChanged);
			this.tbJobs.ControlRemoved += new global::System.Windows.Forms.ControlEventHandler(this.tbJobs_ControlRemoved);
			this.tpVisitedJobs.Controls.Add(this.dg);
			this.tpVisitedJobs.Controls.Add(this.kryptonPanel1);
			this.tpVisitedJobs.Location = new global::System.Drawing.Point(4, 29);
			this.tpVisitedJobs.Margin = new global::System.Windows.Forms.Padding(0);
			this.tpVisitedJobs.Name = "tpVisitedJobs";
			this.tpVisitedJobs.Size = new global::System.Drawing.Size(674, 504);
			this.tpVisitedJobs.TabIndex = 0;
			this.tpVisitedJobs.Tag = false;
			this.tpVisitedJobs.Text = "Visited Jobs";
			this.tpVisitedJobs.UseVisualStyleBackColor = true;
			this.dg.AllowDrop = true;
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
			this.dg.Location = new global::System.Drawing.Point(0, 30);
			this.dg.Name = "dg";
			this.dg.OpenMode = global::JobsFinder.Controls.JobListOpenModes.NonListMode;
			this.dg.ReadOnly = true;
			this.dg.ResourceManager = null;
			this.dg.RowHeadersVisible = false;
			this.dg.RowHeadersWidthSizeMode = global::System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.dg.SelectionMode = global::System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dg.Size = new global::System.Drawing.Size(674, 474);
			this.dg.SMTPSettings = null;
			this.dg.StateNormal.DataCell.Back.ColorStyle = global::ComponentFactory.Krypton.Toolkit.PaletteColorStyle.TabHighProfile;
			this.dg.TabIndex = 0;
			this.dg.SetResults += new global::JobsFinder.Controls.SetResultsHandler(this.dg_SetResults);
			this.dg.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.dg_MouseDown);
			base.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new global::System.Drawing.Size(682, 537);
			base.Controls.Add(this.tbJobs);
			this.DoubleBuffered = true;
			base.Icon = (global::System.Drawing.Icon)resources.GetObject("$this.Icon");
			base.Name = "JobsHistoryForm";
			base.ShowInTaskbar = false;
			base.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Jobs History";
			this.Activated += new global::System.EventHandler(this.JobsHistoryForm_Activated);
			this.Load += new global::System.EventHandler(this.JobsHistoryForm_Load);
			this.mnuDetailTabPage.ResumeLayout(false);
			((global::System.ComponentModel.ISupportInitialize)this.kryptonPanel1).EndInit();
			this.kryptonPanel1.ResumeLayout(false);
			this.tbJobs.ResumeLayout(false);
			this.tpVisitedJobs.ResumeLayout(false);
			((global::System.ComponentModel.ISupportInitialize)this.dg).EndInit();
			base.ResumeLayout(false);
		}
	}
}
