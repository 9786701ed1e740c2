/*
 * Describes one search time range with a per-site list of SiteSearchInterval entries whose list
 * position equals the SiteId they carry. The parameterless constructor creates only the empty
 * list, the two-argument constructor then fills it, and Clone builds a new instance whose list
 * holds the Clone of each entry.
 */
using System.Collections.Generic;

namespace JobsFinder.BusinessEntities
{
    public class SearchInterval
    {
        private int key;
        public int Key
        {
            get { return key; }
            set { key = value; }
        }

        private string name = string.Empty;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        private List<SiteSearchInterval> siteSearchIntervals;
        private List<Site> Sites { get; set; }
        public List<SiteSearchInterval> SiteSearchIntervals
        {
            get { return siteSearchIntervals; }
            set { siteSearchIntervals = value; }
        }



       
        /// <summary>
        /// With InitSiteSearchIntervals false, sites is ignored and nothing is added. With true,
        /// one entry per site is added, its SiteId cast from the loop index, so a list of six sites
        /// yields SiteIds MyJob through Jobs; a null sites throws.
        /// </summary>
        public SearchInterval(bool InitSiteSearchIntervals, List<Site> sites) : this()
        {
            if (InitSiteSearchIntervals)
            {
                Sites = sites;
                SiteSearchInterval siteSearchInterval = null;
                for (int i = 0; i < Sites.Count; i++)
                {
                    siteSearchInterval = new SiteSearchInterval();
                    siteSearchInterval.SiteId = (SiteId)i;                    
                    siteSearchIntervals.Add(siteSearchInterval);
                }
            }
           
        }

        public SearchInterval()
        {
            SiteSearchIntervals = new List<SiteSearchInterval>();
        }

        public SearchInterval Clone()
        {
            SearchInterval searchInterval = new SearchInterval();
            searchInterval.Key = Key;
            searchInterval.Name = Name;
            SiteSearchInterval siteSearchIntervalClone = null;
            foreach (SiteSearchInterval siteSearchInterval in SiteSearchIntervals)
            {
                siteSearchIntervalClone = siteSearchInterval.Clone();
                searchInterval.SiteSearchIntervals.Add(siteSearchIntervalClone);
            }

            return searchInterval;
        }

    }
   

}
