using ComponentFactory.Krypton.Toolkit;
using JobsFinder.Controls;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JobsFinder
{
    /// <summary>
    /// The detail tabs of the jobs grids (search, lists, history): a browser on the job's or the
    /// company's page, with Back, Forward, Refresh and Close buttons, opened after the first tab.
    /// </summary>
    internal static class DetailTabs
    {
        /// <summary>
        /// Checks to see if job is already opened.
        /// If so selects tab and returns true
        /// </summary>
        private static bool DetailAlreadyDisplayed(TabControl tbJobs, DisplayDetailEventArgs e)
        {
            // Index 0 is always the jobs grid page, so the search starts at 1. A match needs
            // both the same job URL and the same detail type, so the job page and the company page
            // of one job can be open side by side.
            for (int i = 1; i < tbJobs.TabPages.Count; i++)
            {
                JFTabPage tp = tbJobs.TabPages[i] as JFTabPage;
                if (tp.DisplayDetailData != null
                    && tp.DisplayDetailData is DisplayDetailEventArgs
                    && (tp.DisplayDetailData as DisplayDetailEventArgs).Job.JobUrl == e.Job.JobUrl
                    && (tp.DisplayDetailData as DisplayDetailEventArgs).DisplayDetailType == e.DisplayDetailType)
                {
                    tbJobs.SelectedTab = tp;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Opens the job's or the company's page in a new detail tab, or selects its open tab
        /// </summary>
        public static void ShowDetail(TabControl tbJobs, ContextMenuStrip mnuDetailTabPage, DisplayDetailEventArgs e)
        {
            string url = string.Empty;
            JFTabPage newPage = null;
            if (DetailAlreadyDisplayed(tbJobs, e))
            {
                return;
            }

            if (e.DisplayDetailType == DisplayDetailType.JobDetail)
            {
                url = e.Job.JobUrl;
            }
            else
            {
                url = e.Job.CompanyUrl;
            }

            // An empty URL opens no tab and gives no message.
            if (url == String.Empty)
            {
                return;
            }
            Uri uri = new Uri(url);

            //Add control for detail panel
            KryptonPanel pnlDetail = new KryptonPanel();
            // The names pnlDetail, wbDetail and txtUrl are the keys the button, menu and selection
            // handlers use to find these controls, so renaming them breaks those lookups.
            pnlDetail.Name = "pnlDetail";
            pnlDetail.Dock = DockStyle.Fill;

            JFWebBrowser wbDetail = new JFWebBrowser();
            wbDetail.Name = "wbDetail";
            wbDetail.Url = uri;
            wbDetail.AutofillLogin = Globals.AutofillLogin;
            wbDetail.Accounts = Globals.Accounts;

            pnlDetail.Controls.Add(wbDetail);

            //Add control for back/forward buttons
            KryptonPanel pnlDetailButtons = new KryptonPanel();
            pnlDetailButtons.Height = 30;
            pnlDetailButtons.Dock = DockStyle.Top;

            KryptonButton btnClose = new KryptonButton();
            btnClose.Values.Text = Globals.ResourceManager.GetString("btnClose_Text");
            btnClose.Dock = DockStyle.Left;
            btnClose.Click += new EventHandler(btnCloseTab_Click);
            pnlDetailButtons.Controls.Add(btnClose);

            KryptonButton btnRefresh = new KryptonButton();
            btnRefresh.Values.Image = (Image)Globals.ResourceManager.GetObject("refresh");
            btnRefresh.Values.Text = Globals.ResourceManager.GetString("btnRefresh_Text");
            btnRefresh.Dock = DockStyle.Left;
            btnRefresh.Click += new EventHandler(btnRefresh_Click);
            pnlDetailButtons.Controls.Add(btnRefresh);

            KryptonButton btnForward = new KryptonButton();
            btnForward.Values.Image = (Image)Globals.ResourceManager.GetObject("forward");
            btnForward.Values.Text = Globals.ResourceManager.GetString("btnForward_Text");
            btnForward.Dock = DockStyle.Left;
            btnForward.Click += new EventHandler(btnForward_Click);
            pnlDetailButtons.Controls.Add(btnForward);

            // The left-docked buttons appear in reverse order of adding, so from the left they
            // read Back, Forward, Refresh, Close.
            KryptonButton btnBack = new KryptonButton();
            btnBack.Values.Image = (Image)Globals.ResourceManager.GetObject("back");
            btnBack.Values.Text = Globals.ResourceManager.GetString("btnBack_Text");
            btnBack.Dock = DockStyle.Left;
            btnBack.Click += new EventHandler(btnBack_Click);
            pnlDetailButtons.Controls.Add(btnBack);

            KryptonTextBox txtUrl = new KryptonTextBox();
            txtUrl.Name = "txtUrl";
            txtUrl.ReadOnly = true;
            txtUrl.Height = 20;
            // This box holds the job URL even on a company tab, and View in Browser opens whatever
            // it holds.
            txtUrl.Text = e.Job.JobUrl;
            txtUrl.Dock = DockStyle.Top;

            String tabTitle = String.Empty;

            if (e.DisplayDetailType == DisplayDetailType.JobDetail)
            {
                newPage = new JFTabPage();
                tabTitle = e.Job.JobTitle;
                newPage.ToolTipText = e.Job.JobTitle;
            }
            else
            {
                newPage = new JFTabPage();
                tabTitle = e.Job.Company;
                newPage.ToolTipText = e.Job.Company;
            }
            // Titles over 25 characters keep 24 and gain "...", so a 30 character title shows as
            // 27. A title of exactly 25 stays whole.
            if (tabTitle.Length > 25)
            {
                tabTitle = tabTitle.Substring(0, 24) + "...";
            }
            newPage.Text = tabTitle;
            newPage.Width = 150;
            newPage.DisplayDetailData = e;
            // Docking is laid out from the last added control back to the first. pnlDetailButtons
            // takes the top, txtUrl sits under it, and pnlDetail, added first, fills what is left.
            newPage.Controls.Add(pnlDetail);
            newPage.Controls.Add(txtUrl);
            newPage.Controls.Add(pnlDetailButtons);
            // Inserting at 1 keeps the jobs grid page first and puts the newest detail tab right
            // beside it.
            tbJobs.TabPages.Insert(1, newPage);
            newPage.ContextMenuStrip = mnuDetailTabPage;
            tbJobs.SelectedTab = newPage;
        }

        /// <summary>
        /// Goes back in the browser
        /// </summary>
        private static void btnBack_Click(object sender, EventArgs e)
        {
            GetBrowser(sender).GoBack();
        }

        /// <summary>
        /// Goes forward in the browser
        /// </summary>
        private static void btnForward_Click(object sender, EventArgs e)
        {
            GetBrowser(sender).GoForward();
        }

        /// <summary>
        /// Refreshes the browser control
        /// </summary>
        private static void btnRefresh_Click(object sender, EventArgs e)
        {
            GetBrowser(sender).Refresh();
        }

        /// <summary>
        /// Closes the currently opened detail page tab
        /// </summary>
        private static void btnCloseTab_Click(object sender, EventArgs e)
        {
            TabPage page = (TabPage)((Control)sender).Parent.Parent;
            ((TabControl)page.Parent).TabPages.Remove(page);
        }

        /// <summary>
        /// The browser of the detail tab that holds the clicked button
        /// </summary>
        private static WebBrowser GetBrowser(object sender)
        {
            return ((Control)sender).Parent.Parent.Controls["pnlDetail"].Controls["wbDetail"] as WebBrowser;
        }
    }
}
