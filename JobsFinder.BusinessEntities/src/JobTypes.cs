using System.Data;
using System.Resources;
using System.Collections.Generic;

namespace JobsFinder.BusinessEntities
{
    /// <summary>
    /// The fixed list of job types offered in the filter, each carrying the identifier every site
    /// expects for it.
    /// </summary>
    public class JobTypes : List<JobType>
    {
        #region Private Read-Write Properties
        private ResourceManager ResourceManager { get;set; }
        private List<Site> Sites { get;set; }
        #endregion
        #region Constructors

        public JobTypes(ResourceManager resourceManager, List<Site> sites)
        {
            ResourceManager = resourceManager;
            Sites = sites;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Rebuilds the list from scratch, so calling it twice never duplicates entries.
        /// </summary>
        public void Load()
        {
            Clear();
            JobType jobType = null;
            // SiteJobTypes is indexed by site position, so these assignments assume at least five
            // sites were passed in; fewer throws ArgumentOutOfRangeException.
            jobType = new JobType(true, Sites);
            jobType.Key = 0;
            jobType.Name = ResourceManager.GetString("JobType_All");
            // For "all", the first three sites get an empty identifier while the last two get "0".
            jobType.SiteJobTypes[0].Id = string.Empty;
            jobType.SiteJobTypes[1].Id = string.Empty;
            jobType.SiteJobTypes[2].Id = string.Empty;
            jobType.SiteJobTypes[3].Id = "0";
            jobType.SiteJobTypes[4].Id = "0";
            Add(jobType);
            jobType = new JobType(true, Sites);
            jobType.Key = 1;
            jobType.Name = ResourceManager.GetString("JobType_FullTime");
            jobType.SiteJobTypes[0].Id = "full-time";
            jobType.SiteJobTypes[1].Id = "full";
            jobType.SiteJobTypes[2].Id = "205";
            jobType.SiteJobTypes[3].Id = "1";
            jobType.SiteJobTypes[4].Id = "1";
            Add(jobType);
            jobType = new JobType(true, Sites);
            jobType.Key = 2;
            jobType.Name = ResourceManager.GetString("JobType_PartTime");
            jobType.SiteJobTypes[0].Id = "part-time";
            jobType.SiteJobTypes[1].Id = "part";
            jobType.SiteJobTypes[2].Id = "209";
            jobType.SiteJobTypes[3].Id = "2";
            jobType.SiteJobTypes[4].Id = "2";
            Add(jobType);
            jobType = new JobType(true, Sites);
            jobType.Key = 3;
            jobType.Name = ResourceManager.GetString("JobType_ProjectBased");
            jobType.SiteJobTypes[0].Id = "proiect-unic";
            jobType.SiteJobTypes[1].Id = "project";
            jobType.SiteJobTypes[2].Id = "211";
            jobType.SiteJobTypes[3].Id = "3";
            jobType.SiteJobTypes[4].Id = "3";
            Add(jobType);
        }
        #endregion
    }
}
