namespace JobsFinder.Utilities
{
    partial class FindForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblFind = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtFind = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.grpDirection = new System.Windows.Forms.GroupBox();
            this.optUp = new System.Windows.Forms.RadioButton();
            this.optDown = new System.Windows.Forms.RadioButton();
            this.btnFind = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.grpDirection.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFind
            // 
            this.lblFind.Location = new System.Drawing.Point(12, 15);
            this.lblFind.Name = "lblFind";
            this.lblFind.TabIndex = 0;
            this.lblFind.Values.Text = "Keyword:";
            // 
            // txtFind
            // 
            this.txtFind.Location = new System.Drawing.Point(80, 12);
            this.txtFind.Name = "txtFind";
            this.txtFind.Size = new System.Drawing.Size(180, 20);
            this.txtFind.TabIndex = 1;
            // 
            // grpDirection
            // 
            this.grpDirection.Controls.Add(this.optUp);
            this.grpDirection.Controls.Add(this.optDown);
            this.grpDirection.Location = new System.Drawing.Point(80, 42);
            this.grpDirection.Name = "grpDirection";
            this.grpDirection.Size = new System.Drawing.Size(180, 50);
            this.grpDirection.TabIndex = 2;
            this.grpDirection.TabStop = false;
            this.grpDirection.Text = "Direction";
            // 
            // optUp
            // 
            this.optUp.Location = new System.Drawing.Point(12, 20);
            this.optUp.Name = "optUp";
            this.optUp.Size = new System.Drawing.Size(75, 20);
            this.optUp.TabIndex = 0;
            this.optUp.Text = "Up";
            // 
            // optDown
            // 
            this.optDown.Checked = true;
            this.optDown.Location = new System.Drawing.Point(95, 20);
            this.optDown.Name = "optDown";
            this.optDown.Size = new System.Drawing.Size(75, 20);
            this.optDown.TabIndex = 1;
            this.optDown.TabStop = true;
            this.optDown.Text = "Down";
            // 
            // btnFind
            // 
            this.btnFind.Location = new System.Drawing.Point(272, 10);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(80, 25);
            this.btnFind.TabIndex = 3;
            this.btnFind.Values.Text = "Find";
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(272, 41);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 25);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Values.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FindForm
            // 
            this.AcceptButton = this.btnFind;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(364, 104);
            this.Controls.Add(this.lblFind);
            this.Controls.Add(this.txtFind);
            this.Controls.Add(this.grpDirection);
            this.Controls.Add(this.btnFind);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FindForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Find";
            this.grpDirection.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblFind;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtFind;
        private System.Windows.Forms.GroupBox grpDirection;
        private System.Windows.Forms.RadioButton optUp;
        private System.Windows.Forms.RadioButton optDown;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnFind;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnCancel;
    }
}
