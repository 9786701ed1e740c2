using System;
using System.Windows.Forms;
using JobsFinder.BusinessEntities;

namespace JobsFinder.Controls
{
    /// <summary>
    /// A browser for job and company pages that, when AutofillLogin is on, fills the login fields
    /// of a site whose account has a user name.
    /// </summary>
    public class JFWebBrowser : WebBrowser
    {
        public bool AutofillLogin { get; set; }
        public Accounts Accounts { get; set; }

        public JFWebBrowser()
        {
            this.ScriptErrorsSuppressed = true;
            this.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(JFWebBrowser_DocumentCompleted);
        }

        /// <summary>
        /// The site is the account whose site name is in the page's host, e.g. "ejobs" in
        /// "www.ejobs.ro"; its user goes into the text field before the first password field.
        /// </summary>
        private void JFWebBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (!AutofillLogin || Accounts == null || Document == null)
            {
                return;
            }
            Account account = Accounts.Find(delegate(Account acc)
            {
                return !string.IsNullOrEmpty(acc.User) && e.Url.Host.ToLower().Contains(acc.SiteId.ToString().ToLower());
            });
            if (account == null)
            {
                return;
            }
            HtmlElement userField = null;
            foreach (HtmlElement input in Document.GetElementsByTagName("input"))
            {
                string type = input.GetAttribute("type").ToLower();
                if (type == "password")
                {
                    if (userField != null)
                    {
                        userField.SetAttribute("value", account.User);
                    }
                    input.SetAttribute("value", account.Password);
                    return;
                }
                if (type == "text" || type == "email")
                {
                    userField = input;
                }
            }
        }
    }
}
