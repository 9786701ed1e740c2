namespace JobsFinder
{
	public partial class JobsListNameForm : global::ComponentFactory.Krypton.Toolkit.KryptonForm
	{
		private global::System.ComponentModel.IContainer components = null;
	
		private global::ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
	
		private global::ComponentFactory.Krypton.Toolkit.KryptonLabel lblJobsListName;
	
		private global::ComponentFactory.Krypton.Toolkit.KryptonTextBox txtJobsListName;
	
		private global::ComponentFactory.Krypton.Toolkit.KryptonButton btnSave;
	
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
			this.kryptonPanel1 = new global::ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.lblJobsListName = new global::ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.txtJobsListName = new global::ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.btnSave = new global::ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.btnCancel = new global::ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.kryptonPanel1.SuspendLayout();
			base.SuspendLayout();
			this.kryptonPanel1.Controls.Add(this.lblJobsListName);
			this.kryptonPanel1.Controls.Add(this.txtJobsListName);
			this.kryptonPanel1.Controls.Add(this.btnSave);
			this.kryptonPanel1.Controls.Add(this.btnCancel);
			this.kryptonPanel1.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.kryptonPanel1.Location = new global::System.Drawing.Point(0, 0);
			this.kryptonPanel1.Name = "kryptonPanel1";
			this.kryptonPanel1.Size = new global::System.Drawing.Size(304, 92);
			this.kryptonPanel1.TabIndex = 0;
			this.lblJobsListName.Location = new global::System.Drawing.Point(12, 12);
			this.lblJobsListName.Name = "lblJobsListName";
			this.lblJobsListName.Size = new global::System.Drawing.Size(93, 16);
			this.lblJobsListName.TabIndex = 0;
			this.lblJobsListName.Values.Text = "Jobs List Name:";
			this.txtJobsListName.Location = new global::System.Drawing.Point(12, 32);
			this.txtJobsListName.Name = "txtJobsListName";
			this.txtJobsListName.Size = new global::System.Drawing.Size(280, 20);
			this.txtJobsListName.TabIndex = 1;
			this.btnSave.DialogResult = global::System.Windows.Forms.DialogResult.OK;
			this.btnSave.Location = new global::System.Drawing.Point(116, 60);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new global::System.Drawing.Size(85, 25);
			this.btnSave.TabIndex = 2;
			this.btnSave.Values.Text = "Save";
			this.btnCancel.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new global::System.Drawing.Point(207, 60);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new global::System.Drawing.Size(85, 25);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Values.Text = "Cancel";
			base.AcceptButton = this.btnSave;
			base.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			base.CancelButton = this.btnCancel;
			base.ClientSize = new global::System.Drawing.Size(304, 92);
			base.Controls.Add(this.kryptonPanel1);
			base.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "JobsListNameForm";
			base.ShowInTaskbar = false;
			base.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Jobs List Name";
			this.kryptonPanel1.ResumeLayout(false);
			this.kryptonPanel1.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
