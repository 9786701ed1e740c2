namespace JobsFinder
{
	public partial class NameForm : global::ComponentFactory.Krypton.Toolkit.KryptonForm
	{
		private global::System.ComponentModel.IContainer components;
	
		private global::ComponentFactory.Krypton.Toolkit.KryptonLabel lblName;
	
		private global::ComponentFactory.Krypton.Toolkit.KryptonTextBox txtName;
	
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
			this.lblName = new global::ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.txtName = new global::ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.btnSave = new global::ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.btnCancel = new global::ComponentFactory.Krypton.Toolkit.KryptonButton();
			base.SuspendLayout();
			this.lblName.Location = new global::System.Drawing.Point(12, 15);
			this.lblName.Name = "lblName";
			this.lblName.Size = new global::System.Drawing.Size(70, 16);
			this.lblName.TabIndex = 0;
			this.lblName.Values.Text = "Name:";
			this.txtName.Location = new global::System.Drawing.Point(12, 34);
			this.txtName.Name = "txtName";
			this.txtName.Size = new global::System.Drawing.Size(270, 20);
			this.txtName.TabIndex = 1;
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
			base.Controls.Add(this.txtName);
			base.Controls.Add(this.lblName);
			base.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "NameForm";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Name";
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
