/*
 * Shows a splash window while a worker thread runs Globals.InitializeData until
 * Globals.DataInitalized is set. The form then shows a completion message, waits a second and
 * closes. Load starts the worker and a timer, and both the worker and the timer end in
 * StopInitialize.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using JobsFinder.Properties;
using ComponentFactory.Krypton.Toolkit;

namespace JobsFinder
{
    public class SplashForm : KryptonForm
    {
        private IContainer components;
        private PictureBox pic;
        private System.Windows.Forms.Timer timer1;
        private ProgressBar prg;
        private KryptonLabel lbInitializelMsg;
        private KryptonLabel kryptonLabel1;
        private KryptonLabel kryptonLabel2;
        private KryptonLabel lblVersion;

        public SplashForm()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private delegate void StopInitializeCallback();

        /// <summary>
        /// The worker started in Load, kept here so StopInitialize can abort it.
        /// </summary>
        private Thread t = null;

        private void timer1_Tick(object sender, EventArgs e)
        {
            StopInitialize();
        }

        private void SplashForm_Load(object sender, EventArgs e)
        {
            lblVersion.Text = ProductVersion;
            lbInitializelMsg.Text = Globals.ResourceManager.GetString("InitializationStart");
            this.timer1.Start();
            t = new Thread(new ThreadStart(InitializeData));
            t.Start();
        }

        private void StopInitialize()
        {
            // When the worker thread calls this, Invoke reruns it on the UI thread and blocks
            // until it finishes.
            if (InvokeRequired)
            {
                StopInitializeCallback cb = new StopInitializeCallback(StopInitialize);
                Invoke(cb, null);
            }
            else
            {
                timer1.Stop();
                t.Abort();
                if (Globals.DataInitalized)
                {
                    lbInitializelMsg.Text = Globals.ResourceManager.GetString("InitializationCompleted");
                    // The label repaints now because the Sleep that follows blocks the UI thread.
                    lbInitializelMsg.Refresh();
                }
                Thread.Sleep(1000);
                Close();
            }
        }

        private void InitializeData()
        {
            // Initialization is retried until the flag is set.
            while (!Globals.DataInitalized)
            {
                Globals.InitializeData();
            }
            StopInitialize();
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SplashForm));
            this.pic = new PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.prg = new ProgressBar();
            this.lbInitializelMsg = new KryptonLabel();
            this.kryptonLabel1 = new KryptonLabel();
            this.kryptonLabel2 = new KryptonLabel();
            this.lblVersion = new KryptonLabel();
            ((ISupportInitialize)(this.pic)).BeginInit();
            this.SuspendLayout();
            // 
            // pic
            // 
            this.pic.Dock = DockStyle.Left;
            this.pic.Image = ((Image)(resources.GetObject("pic.Image")));
            this.pic.Location = new Point(0, 0);
            this.pic.Name = "pic";
            this.pic.Size = new Size(188, 255);
            this.pic.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pic.TabIndex = 0;
            this.pic.TabStop = false;
            // 
            // timer1
            // 
            this.timer1.Interval = 10000000;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // prg
            // 
            this.prg.BackColor = Color.White;
            this.prg.ImeMode = ImeMode.NoControl;
            this.prg.Location = new Point(194, 234);
            this.prg.MarqueeAnimationSpeed = 50;
            this.prg.Name = "prg";
            this.prg.Size = new Size(246, 11);
            this.prg.Style = ProgressBarStyle.Marquee;
            this.prg.TabIndex = 20;
            // 
            // lbInitializelMsg
            // 
            this.lbInitializelMsg.AutoSize = false;
            this.lbInitializelMsg.LabelStyle = LabelStyle.NormalPanel;
            this.lbInitializelMsg.Location = new Point(194, 208);
            this.lbInitializelMsg.Name = "lbInitializelMsg";
            this.lbInitializelMsg.Size = new Size(246, 20);
            this.lbInitializelMsg.TabIndex = 19;
            this.lbInitializelMsg.Values.Text = "Initialize data. Please wait...";
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new Point(238, 48);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new Size(178, 39);
            this.kryptonLabel1.StateNormal.ShortText.Font = new Font("Microsoft Sans Serif", 21.75F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.kryptonLabel1.TabIndex = 21;
            this.kryptonLabel1.Values.Text = "Jobs Finder";
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new Point(277, 93);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new Size(78, 20);
            this.kryptonLabel2.TabIndex = 22;
            this.kryptonLabel2.Values.Text = "Free Version";
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new Point(361, 93);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(45, 20);
            this.lblVersion.TabIndex = 23;
            this.lblVersion.Values.Text = "2.0.0.0";
            // 
            // SplashForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(452, 255);
            this.ControlBox = false;
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.kryptonLabel2);
            this.Controls.Add(this.kryptonLabel1);
            this.Controls.Add(this.prg);
            this.Controls.Add(this.lbInitializelMsg);
            this.Controls.Add(this.pic);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "SplashForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.SplashForm_Load);
            ((ISupportInitialize)(this.pic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
