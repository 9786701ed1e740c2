namespace JobsFinder
{
	public partial class FiltersListForm : global::ComponentFactory.Krypton.Toolkit.KryptonForm
	{
		private global::System.ComponentModel.IContainer components;
	
		private global::System.Windows.Forms.ListBox lstFilters;
	
		private global::ComponentFactory.Krypton.Toolkit.KryptonButton btnLoad;
	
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
			this.lstFilters = new global::System.Windows.Forms.ListBox();
			this.btnLoad = new global::ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.btnCancel = new global::ComponentFactory.Krypton.Toolkit.KryptonButton();
			base.SuspendLayout();
			this.lstFilters.IntegralHeight = false;
			this.lstFilters.Location = new global::System.Drawing.Point(12, 12);
			this.lstFilters.Name = "lstFilters";
			this.lstFilters.Size = new global::System.Drawing.Size(270, 180);
			this.lstFilters.Sorted = true;
			this.lstFilters.TabIndex = 0;
			this.lstFilters.DoubleClick += new global::System.EventHandler(this.lstFilters_DoubleClick);
			this.btnLoad.DialogResult = global::System.Windows.Forms.DialogResult.OK;
			this.btnLoad.Location = new global::System.Drawing.Point(106, 202);
			this.btnLoad.Name = "btnLoad";
			this.btnLoad.Size = new global::System.Drawing.Size(85, 25);
			this.btnLoad.TabIndex = 1;
			this.btnLoad.Values.Text = "Load";
			this.btnCancel.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new global::System.Drawing.Point(197, 202);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new global::System.Drawing.Size(85, 25);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Values.Text = "Cancel";
			base.AcceptButton = this.btnLoad;
			base.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			base.CancelButton = this.btnCancel;
			base.ClientSize = new global::System.Drawing.Size(294, 239);
			base.Controls.Add(this.btnCancel);
			base.Controls.Add(this.btnLoad);
			base.Controls.Add(this.lstFilters);
			base.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FiltersListForm";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Filters List";
			base.ResumeLayout(false);
		}
	}
}
