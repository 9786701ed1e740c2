namespace JobsFinder
{
	public partial class FilterNameForm : global::ComponentFactory.Krypton.Toolkit.KryptonForm
	{
		private global::System.ComponentModel.IContainer components;
	
		private global::ComponentFactory.Krypton.Toolkit.KryptonLabel lblFilterName;
	
		private global::ComponentFactory.Krypton.Toolkit.KryptonTextBox txtFilterName;
	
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
			this.lblFilterName = new global::ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.txtFilterName = new global::ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.btnSave = new global::ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.btnCancel = new global::ComponentFactory.Krypton.Toolkit.KryptonButton();
			base.SuspendLayout();
			this.lblFilterName.Location = new global::System.Drawing.Point(12, 15);
			this.lblFilterName.Name = "lblFilterName";
			this.lblFilterName.Size = new global::System.Drawing.Size(70, 16);
			this.lblFilterName.TabIndex = 0;
			this.lblFilterName.Values.Text = "Filter Name:";
			this.txtFilterName.Location = new global::System.Drawing.Point(12, 34);
			this.txtFilterName.Name = "txtFilterName";
			this.txtFilterName.Size = new global::System.Drawing.Size(270, 20);
			this.txtFilterName.TabIndex = 1;
			this.btnSave.DialogResult = global::System.Windows.Forms.DialogResult.OK;
			this.btnSave.Location = new global::System.Drawing.Point(106, 66);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new global::System.Drawing.Size(85, 25);
			this.btnSave.TabIndex = 2;
			this.btnSave.Values.Text = "Save";
			this.btnCancel.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new global::System.Drawing.Point(197, 66);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new global::System.Drawing.Size(85, 25);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Values.Text = "Cancel";
			base.AcceptButton = this.btnSave;
			base.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			base.CancelButton = this.btnCancel;
			base.ClientSize = new global::System.Drawing.Size(294, 103);
			base.Controls.Add(this.btnCancel);
			base.Controls.Add(this.btnSave);
			base.Controls.Add(this.txtFilterName);
			base.Controls.Add(this.lblFilterName);
			base.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FilterNameForm";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Filter Name";
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
