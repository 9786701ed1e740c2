/*
 * Holds one site's login (a key, the site it belongs to, a user name and a password), with a
 * parameterless constructor so XmlSerializer can rebuild it when Accounts reads accounts.xml.
 */
using System;

namespace JobsFinder.BusinessEntities
{
    [Serializable]
    public class Account
    {
        #region Public Read-Write Properties

        public int Key { get; set; }
        public SiteId SiteId { get; set; }
        public string User { get; set; }
        public string Password { get; set; }
        #endregion
        #region Constructors

        public Account(int key, SiteId siteId, string user, string password)
        {
            Key = key;
            SiteId = siteId;
            User = user;
            Password = password;
        }
        public Account()
        {
        }
        #endregion
    }
}
