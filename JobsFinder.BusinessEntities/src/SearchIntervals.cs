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
        /// Rebuilds the list with Key running 0 to 5. Only indexes 0, 1 and 3 (MyJob, eJobs,
        /// wowjob) get values. romjob and hipo keep their default Id, and the sites list needs at
        /// least four entries or the indexer throws.
        /// </summary>
        public void Load()
        {
            Clear();
            SearchInterval searchInterval = null;

            searchInterval = new SearchInterval(true, Sites);
            searchInterval.Key = 0;
            searchInterval.Name = ResourceManager.GetString("SearchInterval_All");
            // An empty Id for MyJob and eJobs, and "0" for wowjob, is what "All" maps to, so no
            // age limit is applied.
            searchInterval.SiteSearchIntervals[0].Id = string.Empty;
            searchInterval.SiteSearchIntervals[1].Id = string.Empty;
            searchInterval.SiteSearchIntervals[3].Id = "0";
            Add(searchInterval);

            // "Today" and "24 hours" send the same values to every site, since the sites offer
            // nothing finer than one day.
            searchInterval = new SearchInterval(true, Sites);
            searchInterval.Key = 1;
            searchInterval.Name = ResourceManager.GetString("SearchInterval_Today");
            searchInterval.SiteSearchIntervals[0].Id = "1";
            searchInterval.SiteSearchIntervals[1].Id = "1_DAY";
            searchInterval.SiteSearchIntervals[3].Id = "1";
            Add(searchInterval);

            searchInterval = new SearchInterval(true, Sites);
            searchInterval.Key = 2;
            searchInterval.Name = ResourceManager.GetString("SearchInterval_24Hours");
            searchInterval.SiteSearchIntervals[0].Id = "1";
            searchInterval.SiteSearchIntervals[1].Id = "1_DAY";
            searchInterval.SiteSearchIntervals[3].Id = "1";
            Add(searchInterval);

            searchInterval = new SearchInterval(true, Sites);
            searchInterval.Key = 3;
            searchInterval.Name = ResourceManager.GetString("SearchInterval_48Hours");
            searchInterval.SiteSearchIntervals[0].Id = "2";
            searchInterval.SiteSearchIntervals[1].Id = "2_DAY";
            searchInterval.SiteSearchIntervals[3].Id = "2";
            Add(searchInterval);

            searchInterval = new SearchInterval(true, Sites);
            searchInterval.Key = 4;
            searchInterval.Name = ResourceManager.GetString("SearchInterval_7Days");
            searchInterval.SiteSearchIntervals[0].Id = "7";
            searchInterval.SiteSearchIntervals[1].Id = "1_WEEK";
            searchInterval.SiteSearchIntervals[3].Id = "7";
            Add(searchInterval);

            searchInterval = new SearchInterval(true, Sites);
            searchInterval.Key = 5;
            searchInterval.Name = ResourceManager.GetString("SearchInterval_1Month");
            searchInterval.SiteSearchIntervals[0].Id = "30";
            searchInterval.SiteSearchIntervals[1].Id = "1_MONTH";
            searchInterval.SiteSearchIntervals[3].Id = "30";
            Add(searchInterval);
           
        }

    }
}
