namespace JobsFinder
{
	public partial class JobsListForm : global::ComponentFactory.Krypton.Toolkit.KryptonForm
	{
		private global::System.ComponentModel.IContainer components = null;
	
		private global::ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
	
		private global::AC.ExtendedRenderer.Navigator.KryptonTabControl tbJobs;
	
		private global::System.Windows.Forms.TabPage tpList;
	
		private global::ComponentFactory.Krypton.Toolkit.KryptonButton btnClose;
	
		private global::ComponentFactory.Krypton.Toolkit.KryptonButton btnSave;
	
		internal global::ComponentFactory.Krypton.Toolkit.KryptonLabel lblDragDropMsg;
	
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
			this.kryptonPanel1 = new global::ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.lblDragDropMsg = new global::ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.btnSave = new global::ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.btnClose = new global::ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.tbJobs = new global::AC.ExtendedRenderer.Navigator.KryptonTabControl();
			this.tpList = new global::System.Windows.Forms.TabPage();
			this.dg = new global::JobsFinder.Controls.JFGrid();
			this.kryptonPanel1.SuspendLayout();
			this.tbJobs.SuspendLayout();
			this.tpList.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)this.dg).BeginInit();
			base.SuspendLayout();
			this.kryptonPanel1.Controls.Add(this.lblDragDropMsg);
			this.kryptonPanel1.Controls.Add(this.btnSave);
			this.kryptonPanel1.Controls.Add(this.btnClose);
			this.kryptonPanel1.Dock = global::System.Windows.Forms.DockStyle.Top;
			this.kryptonPanel1.Location = new global::System.Drawing.Point(0, 0);
			this.kryptonPanel1.Name = "kryptonPanel1";
			this.kryptonPanel1.PanelBackStyle = global::ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ButtonCustom1;
			this.kryptonPanel1.Size = new global::System.Drawing.Size(674, 30);
			this.kryptonPanel1.TabIndex = 1;
			this.lblDragDropMsg.AutoSize = false;
			this.lblDragDropMsg.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.lblDragDropMsg.LabelStyle = global::ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
			this.lblDragDropMsg.Location = new global::System.Drawing.Point(180, 0);
			this.lblDragDropMsg.Name = "lblDragDropMsg";
			this.lblDragDropMsg.Size = new global::System.Drawing.Size(494, 30);
			this.lblDragDropMsg.StateNormal.ShortText.TextH = global::ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
			this.lblDragDropMsg.TabIndex = 22;
			this.lblDragDropMsg.Values.Text = "Drag your job here";
			this.btnSave.Dock = global::System.Windows.Forms.DockStyle.Left;
			this.btnSave.Enabled = false;
			this.btnSave.Location = new global::System.Drawing.Point(90, 0);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new global::System.Drawing.Size(90, 30);
			this.btnSave.TabIndex = 21;
			this.btnSave.Values.Text = "Save";
			this.btnSave.Click += new global::System.EventHandler(this.btnSave_Click);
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
			this.tbJobs.Controls.Add(this.tpList);
			this.tbJobs.CornerRoundRadiusWidth = 2;
			this.tbJobs.CornerSymmetry = global::AC.ExtendedRenderer.Navigator.KryptonTabControl.CornSymmetry.All;
			this.tbJobs.CornerType = global::AC.ExtendedRenderer.Toolkit.Drawing.DrawingMethods.CornerType.Round;
			this.tbJobs.CornerWidth = global::AC.ExtendedRenderer.Navigator.KryptonTabControl.CornWidth.Custom;
			this.tbJobs.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.tbJobs.DrawMode = global::System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
			this.tbJobs.HotTrack = true;
			this.tbJobs.ItemSize = new global::System.Drawing.Size(120, 35);
			this.tbJobs.Location = new global::System.Drawing.Point(0, 0);
			this.tbJobs.Name = "tbJobs";
			this.tbJobs.PreserveTabColor = false;
			this.tbJobs.SelectedIndex = 0;
			this.tbJobs.ShowToolTips = true;
			this.tbJobs.Size = new global::System.Drawing.Size(682, 537);
			this.tbJobs.SizeMode = global::System.Windows.Forms.TabSizeMode.Fixed;
			this.tbJobs.TabIndex = 0;
			this.tbJobs.UseExtendedLayout = false;
			this.tpList.Controls.Add(this.dg);
			this.tpList.Controls.Add(this.kryptonPanel1);
			this.tpList.Location = new global::System.Drawing.Point(4, 39);
			this.tpList.Margin = new global::System.Windows.Forms.Padding(0);
			this.tpList.Name = "tpList";
			this.tpList.Size = new global::System.Drawing.Size(674, 494);
			this.tpList.TabIndex = 0;
			this.tpList.Text = "List";
			this.tpList.UseVisualStyleBackColor = true;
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
			this.dg.OpenMode = global::JobsFinder.Controls.JobListOpenModes.NewMode;
			this.dg.ReadOnly = true;
			this.dg.ResourceManager = null;
			this.dg.RowHeadersVisible = false;
			this.dg.RowHeadersWidthSizeMode = global::System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.dg.SelectionMode = global::System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dg.Size = new global::System.Drawing.Size(674, 464);
			this.dg.SMTPSettings = null;
			this.dg.StateNormal.DataCell.Back.ColorStyle = global::ComponentFactory.Krypton.Toolkit.PaletteColorStyle.TabHighProfile;
			this.dg.TabIndex = 0;
			this.dg.SetResults += new global::JobsFinder.Controls.SetResultsHandler(this.dg_SetResults);
			this.dg.SetSaveStatus += new global::JobsFinder.Controls.SetSaveStatusHandler(this.dg_SetSaveStatus);
			this.dg.DragDrop += new global::System.Windows.Forms.DragEventHandler(this.dg_DragDrop);
			this.dg.DragEnter += new global::System.Windows.Forms.DragEventHandler(this.dg_DragEnter);
			base.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new global::System.Drawing.Size(682, 537);
			base.Controls.Add(this.tbJobs);
			this.DoubleBuffered = true;
			base.Name = "JobsListForm";
			base.ShowInTaskbar = false;
			base.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "New Jobs List";
			this.Activated += new global::System.EventHandler(this.JobsListForm_Activated);
			this.FormClosing += new global::System.Windows.Forms.FormClosingEventHandler(this.JobsListForm_FormClosing);
			this.Load += new global::System.EventHandler(this.JobsListForm_Load);
			this.kryptonPanel1.ResumeLayout(false);
			this.tbJobs.ResumeLayout(false);
			this.tpList.ResumeLayout(false);
			((global::System.ComponentModel.ISupportInitialize)this.dg).EndInit();
			base.ResumeLayout(false);
		}
	}
}
