namespace JobsFinder
{
	public partial class JobsListSelection : global::ComponentFactory.Krypton.Toolkit.KryptonForm
	{
		private global::System.ComponentModel.IContainer components = null;
	
		internal global::System.Windows.Forms.ListView lvLists;
	
		private global::System.Windows.Forms.ColumnHeader colListName;
	
		private global::System.Windows.Forms.ColumnHeader colDateTime;
	
		private global::System.Windows.Forms.ColumnHeader colSize;
	
		private global::ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
	
		private global::ComponentFactory.Krypton.Toolkit.KryptonButton btnOpen;
	
		private global::ComponentFactory.Krypton.Toolkit.KryptonButton btnCancel;
	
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
			this.lvLists = new global::System.Windows.Forms.ListView();
			this.colListName = new global::System.Windows.Forms.ColumnHeader();
			this.colDateTime = new global::System.Windows.Forms.ColumnHeader();
			this.colSize = new global::System.Windows.Forms.ColumnHeader();
			this.kryptonPanel1 = new global::ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.btnOpen = new global::ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.btnCancel = new global::ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.kryptonPanel1.SuspendLayout();
			base.SuspendLayout();
			this.lvLists.Columns.AddRange(new global::System.Windows.Forms.ColumnHeader[]
			{
				this.colListName,
				this.colDateTime,
				this.colSize
			});
			this.lvLists.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.lvLists.FullRowSelect = true;
			this.lvLists.HideSelection = false;
			this.lvLists.Location = new global::System.Drawing.Point(0, 0);
			this.lvLists.MultiSelect = false;
			this.lvLists.Name = "lvLists";
			this.lvLists.Size = new global::System.Drawing.Size(434, 261);
			this.lvLists.Sorting = global::System.Windows.Forms.SortOrder.Ascending;
			this.lvLists.TabIndex = 0;
			this.lvLists.UseCompatibleStateImageBehavior = false;
			this.lvLists.View = global::System.Windows.Forms.View.Details;
			this.lvLists.DoubleClick += new global::System.EventHandler(this.lvLists_DoubleClick);
			this.colListName.Text = "List Name";
			this.colListName.Width = 230;
			this.colDateTime.Text = "Date/time";
			this.colDateTime.Width = 110;
			this.colSize.Text = "Size";
			this.colSize.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
			this.colSize.Width = 70;
			this.kryptonPanel1.Controls.Add(this.btnOpen);
			this.kryptonPanel1.Controls.Add(this.btnCancel);
			this.kryptonPanel1.Dock = global::System.Windows.Forms.DockStyle.Bottom;
			this.kryptonPanel1.Location = new global::System.Drawing.Point(0, 261);
			this.kryptonPanel1.Name = "kryptonPanel1";
			this.kryptonPanel1.Size = new global::System.Drawing.Size(434, 40);
			this.kryptonPanel1.TabIndex = 1;
			this.btnOpen.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right;
			this.btnOpen.Location = new global::System.Drawing.Point(246, 8);
			this.btnOpen.Name = "btnOpen";
			this.btnOpen.Size = new global::System.Drawing.Size(85, 25);
			this.btnOpen.TabIndex = 0;
			this.btnOpen.Values.Text = "Open";
			this.btnOpen.Click += new global::System.EventHandler(this.btnOpen_Click);
			this.btnCancel.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right;
			this.btnCancel.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new global::System.Drawing.Point(337, 8);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new global::System.Drawing.Size(85, 25);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Values.Text = "Cancel";
			base.AcceptButton = this.btnOpen;
			base.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			base.CancelButton = this.btnCancel;
			base.ClientSize = new global::System.Drawing.Size(434, 301);
			base.Controls.Add(this.lvLists);
			base.Controls.Add(this.kryptonPanel1);
			base.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "JobsListSelection";
			base.ShowInTaskbar = false;
			base.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Open Jobs List";
			this.Load += new global::System.EventHandler(this.JobsListSelection_Load);
			this.kryptonPanel1.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
