/*
 * Describes a job domain by key, two display names and a list of per-site entries, sorted by Name
 * and deep-copied with Clone. JobsFilter.LoadFromTable looks domains up by Key and stores clones,
 * so changes to a filter's domains don't reach the shared list.
 */
using System;
using System.Collections.Generic;

namespace JobsFinder.BusinessEntities
{
    [Serializable]
    public class Domain : IComparable<Domain>
    {
        #region Fields
        
        private int key;
        private List<SiteDomain> siteDomains;
        #endregion
        #region Constructors
        
        public Domain()
        {
            // The list is created here so Clone and callers can add to SiteDomains without a null
            // check.
            SiteDomains = new List<SiteDomain>();
        }
        #endregion
        #region Public Read-Write Properties
        
        public int Key
        {
            get { return key; }
            set { key = value; }
        }
        #endregion
        #region Fields
        
        private string name = string.Empty;
        private string nameEn = string.Empty;
        #endregion
        #region Public Read-Write Properties
        
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public string NameEn
        {
            get { return nameEn; }
            set { nameEn = value; }
        }
        public List<SiteDomain> SiteDomains
        {
            get { return siteDomains; }
            set { siteDomains = value; }
        }
        #endregion
        #region Public Methods
        
        /// <summary>
        /// Orders by Name alone, using the culture-aware string comparison; Key and NameEn play no
        /// part.
        /// </summary>
        public int CompareTo(Domain domain)
        {
            return Name.CompareTo(domain.Name);
        }
        public Domain Clone()
        {
            Domain newDomain = new Domain();
            newDomain.Key = Key;
            newDomain.Name = Name;
            newDomain.NameEn = NameEn;
            SiteDomain newSiteDomain = null;
            // Each SiteDomain is copied through its own Clone into the new domain's own list.
            foreach(SiteDomain siteDomain in SiteDomains)
            {
                newSiteDomain = siteDomain.Clone();
                newDomain.SiteDomains.Add(newSiteDomain);
            }
            return newDomain;
        }
        #endregion
    }
}
