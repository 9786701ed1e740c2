namespace JobsFinder
{
    partial class AboutForm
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
            this.lblProduct = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblVersion = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblAboutMsg = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblDonateMsg = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.btnClose = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.SuspendLayout();
            // 
            // lblProduct
            // 
            this.lblProduct.AutoSize = false;
            this.lblProduct.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.lblProduct.Location = new System.Drawing.Point(12, 12);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new System.Drawing.Size(376, 24);
            this.lblProduct.StateNormal.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblProduct.TabIndex = 0;
            this.lblProduct.Values.Text = "Jobs Finder";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = false;
            this.lblVersion.Location = new System.Drawing.Point(12, 38);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(376, 18);
            this.lblVersion.TabIndex = 1;
            this.lblVersion.Values.Text = "";
            // 
            // lblAboutMsg
            // 
            this.lblAboutMsg.AutoSize = false;
            this.lblAboutMsg.Location = new System.Drawing.Point(12, 66);
            this.lblAboutMsg.Name = "lblAboutMsg";
            this.lblAboutMsg.Size = new System.Drawing.Size(376, 44);
            this.lblAboutMsg.TabIndex = 2;
            this.lblAboutMsg.Values.Text = "";
            // 
            // lblDonateMsg
            // 
            this.lblDonateMsg.AutoSize = false;
            this.lblDonateMsg.Location = new System.Drawing.Point(12, 116);
            this.lblDonateMsg.Name = "lblDonateMsg";
            this.lblDonateMsg.Size = new System.Drawing.Size(376, 44);
            this.lblDonateMsg.TabIndex = 3;
            this.lblDonateMsg.Values.Text = "";
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(308, 170);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 25);
            this.btnClose.TabIndex = 4;
            this.btnClose.Values.Text = "Close";
            // 
            // AboutForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(400, 207);
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblAboutMsg);
            this.Controls.Add(this.lblDonateMsg);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            this.ResumeLayout(false);
        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblProduct;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblVersion;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblAboutMsg;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblDonateMsg;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnClose;
    }
}
