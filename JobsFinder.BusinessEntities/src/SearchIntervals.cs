/*
 * Builds the fixed set of posting-age filters and the value each job site expects for them. The
 * constructor stores the resource manager and the site list. Load clears the collection and adds
 * six SearchInterval objects, each with one SiteSearchInterval per site positioned by SiteId, and
 * reads display names from resources on every call.
 */
using System.Collections.Generic;
using System.Text;
using System.Resources;


namespace JobsFinder.BusinessEntities
{
    public class SearchIntervals : List<SearchInterval>
    {
        private ResourceManager ResourceManager { get; set; }
        private List<Site> Sites { get; set; }

       

        public SearchIntervals(ResourceManager resourceManager, List<Site> sites)
        {
            ResourceManager = resourceManager;
            Sites = sites;
        }

        /// <summary>
        /// Rebuilds the list with Key running 0 to 5. Only MyJob, eJobs and Wowjob get values.
        /// romjob and Hipo keep their default Id, and the sites list needs at least four entries or
        /// the indexer throws.
        /// </summary>
        public void Load()
        {
            // Clearing makes Load repeatable: a second call leaves six entries, not twelve.
            Clear();
            SearchInterval searchInterval = new SearchInterval(true, Sites);
            searchInterval.Key = 0;
            // GetString uses the current UI culture and yields null for a missing key, which would
            // then become the Name.
            searchInterval.Name = ResourceManager.GetString("SearchInterval_All");
            searchInterval.SiteSearchIntervals[(int)SiteId.MyJob].Id = string.Empty;
            searchInterval.SiteSearchIntervals[(int)SiteId.eJobs].Id = string.Empty;
            // For the All entry MyJob and eJobs take an empty string while Wowjob takes "0";
            // position (int)SiteId.Wowjob is 3, the fourth per-site entry.
            searchInterval.SiteSearchIntervals[(int)SiteId.Wowjob].Id = "0";
            Add(searchInterval);

            searchInterval = new SearchInterval(true, Sites);
            searchInterval.Key = 1;
            searchInterval.Name = ResourceManager.GetString("SearchInterval_Today");
            searchInterval.SiteSearchIntervals[(int)SiteId.MyJob].Id = "1";
            searchInterval.SiteSearchIntervals[(int)SiteId.eJobs].Id = "1_DAY";
            searchInterval.SiteSearchIntervals[(int)SiteId.Wowjob].Id = "1";
            Add(searchInterval);

            searchInterval = new SearchInterval(true, Sites);
            searchInterval.Key = 2;
            searchInterval.Name = ResourceManager.GetString("SearchInterval_24Hours");
            // Today and the 24-hour entry carry identical values on all three sites, "1", "1_DAY"
            // and "1", so they differ only in Key and Name.
            searchInterval.SiteSearchIntervals[(int)SiteId.MyJob].Id = "1";
            searchInterval.SiteSearchIntervals[(int)SiteId.eJobs].Id = "1_DAY";
            searchInterval.SiteSearchIntervals[(int)SiteId.Wowjob].Id = "1";
            Add(searchInterval);

            searchInterval = new SearchInterval(true, Sites);
            searchInterval.Key = 3;
            searchInterval.Name = ResourceManager.GetString("SearchInterval_48Hours");
            searchInterval.SiteSearchIntervals[(int)SiteId.MyJob].Id = "2";
            searchInterval.SiteSearchIntervals[(int)SiteId.eJobs].Id = "2_DAY";
            searchInterval.SiteSearchIntervals[(int)SiteId.Wowjob].Id = "2";
            Add(searchInterval);

            searchInterval = new SearchInterval(true, Sites);
            searchInterval.Key = 4;
            searchInterval.Name = ResourceManager.GetString("SearchInterval_7Days");
            searchInterval.SiteSearchIntervals[(int)SiteId.MyJob].Id = "7";
            // eJobs uses a count joined to a unit by an underscore, such as 1_WEEK, while MyJob
            // and Wowjob share the same plain number on every entry after All.
            searchInterval.SiteSearchIntervals[(int)SiteId.eJobs].Id = "1_WEEK";
            searchInterval.SiteSearchIntervals[(int)SiteId.Wowjob].Id = "7";
            Add(searchInterval);

            searchInterval = new SearchInterval(true, Sites);
            searchInterval.Key = 5;
            searchInterval.Name = ResourceManager.GetString("SearchInterval_1Month");
            searchInterval.SiteSearchIntervals[(int)SiteId.MyJob].Id = "30";
            searchInterval.SiteSearchIntervals[(int)SiteId.eJobs].Id = "1_MONTH";
            searchInterval.SiteSearchIntervals[(int)SiteId.Wowjob].Id = "30";
            Add(searchInterval);
           
        }

    }
}
