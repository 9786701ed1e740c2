/*
 * Keeps the site logins in accounts.xml, a path resolved against the process's current directory,
 * and makes sure every given site has an account. Load decrypts stored passwords and adds a blank
 * account for each site that has none. Save writes encrypted copies, so the passwords in memory
 * stay plain text. Load appends without clearing the list, so calling it twice adds every account
 * again.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace JobsFinder.BusinessEntities
{
    [Serializable]
    public class Accounts : List<Account>
    {
        #region Fields
        private string filePath = "accounts.xml";
        #endregion

        #region Public Methods

        public void Load(List<Site> sites)
        {
            if (!File.Exists(filePath))
            {
                Account newAccount = null;
                foreach (Site site in sites)
                {
                    newAccount = new Account((int)site.Id, site.Id, string.Empty, string.Empty);
                    Add(newAccount);
                }
            }
            else
            {
                Accounts accounts = Serializer.Load<Accounts>(filePath);
                foreach (Account account in accounts)
                {
                    // An empty stored value is kept as it is; any other value must be output of
                    // Encryptor.Encrypt, or Decrypt throws.
                    if (account.Password != string.Empty)
                    {
                        account.Password = Encryptor.Decrypt(account.Password);
                    }
                    Add(account);
                }
                Account findAccount = null;
                Account newAccount = null;
                foreach (Site site in sites)
                {
                    // The lookup runs over the accounts read from the file. A site whose SiteId
                    // already appears keeps its stored login, and only new sites get a blank
                    // account whose Key equals the site id.
                    findAccount = accounts.Find(delegate(Account acc) { return acc.SiteId == site.Id; });
                    if (findAccount == null)
                    {
                        newAccount = new Account((int)site.Id, site.Id, string.Empty, string.Empty);
                        Add(newAccount);
                    }
                }
           }
        }
        public void Save()
        {
            Accounts newAccounts = new Accounts();
            Account newAccount = null;
            foreach (Account account in this)
            {
                // A null password is turned into an empty one before encrypting, and this also
                // changes the entry in this list.
                account.Password = account.Password != null ? account.Password : string.Empty;
                newAccount = new Account(account.Key, account.SiteId, account.User, Encryptor.Encrypt(account.Password));
                newAccounts.Add(newAccount);
            }
            Serializer.Save(newAccounts, filePath);
        }
        #endregion
    }
}
