/*
 * Describes one job type by key and name, plus a list of per-site codes that JobTypes fills in.
 * Passing true to the constructor builds one SiteJobType per site, and the entry at position i
 * holds SiteId i, so callers can index SiteJobTypes by (int)SiteId. Clone copies the key, the name
 * and the site entries, but not the stored sites.
 */
using System.Resources;
using System.Collections.Generic;

namespace JobsFinder.BusinessEntities
{
    public class JobType
    {
        #region Fields
        private int key;
        private List<SiteJobType> siteJobTypes;
        #endregion

        #region Private Read-Write Properties
        private List<Site> Sites { get;set; }
        #endregion
        #region Public Read-Write Properties
        
        public int Key
        {
            get { return key; }
            set { key = value; }
        }
        #endregion
        #region Private Fields
        
        private string name = string.Empty;
        #endregion
        #region Public Read-Write Properties
        
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public List<SiteJobType> SiteJobTypes
        {
            get { return siteJobTypes; }
            set { siteJobTypes = value; }
        }
        #endregion
        #region Constructors

        /// <summary>
        /// this() runs first, so siteJobTypes already exists when the loop adds to it. With false,
        /// the list stays empty and Sites stays null.
        /// </summary>
        public JobType(bool InitSiteJobTypes, List<Site> sites):this()
        {
            if (InitSiteJobTypes)
            {
                Sites = sites;
                SiteJobType siteJobType = null;
                for (int i=0; i<Sites.Count; i++)
                {
                    siteJobType = new SiteJobType();
                    // Only the number of sites is used here: entry i gets SiteId i, whatever site
                    // sits at position i.
                    siteJobType.SiteId = (SiteId)i;
                    siteJobTypes.Add(siteJobType);
                } // for
            } // if
        }

        public JobType()
        {
            SiteJobTypes = new List<SiteJobType>();
        }
        #endregion
        #region Public Methods

        public JobType Clone()
        {
            JobType jobType = new JobType();
            jobType.Key = Key;
            jobType.Name = Name;
            SiteJobType newSiteJobType=null;
            foreach(SiteJobType siteJobType in SiteJobTypes)
            {
                newSiteJobType = siteJobType.Clone();
                jobType.SiteJobTypes.Add(newSiteJobType);
            }
            return jobType;
        }
        #endregion
    }
}
