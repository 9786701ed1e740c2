/*
 * Builds the fixed set of job types with localized names from the resource manager and each site's
 * own code for every type. Load clears the list first, so calling it again rebuilds the set rather
 * than appending to it. Keys run from 0 to 3, and JobsFilter saves only the key, so renumbering
 * here changes what saved filters mean.
 */
using System.Data;
using System.Resources;
using System.Collections.Generic;

namespace JobsFinder.BusinessEntities
{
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

        public void Load()
        {
            Clear();
            // Each JobType gets one SiteJobType per site, indexed by (int)SiteId. Sites must hold
            // more entries than the largest SiteId used below, or the indexer throws
            // ArgumentOutOfRangeException.
            JobType jobType = new JobType(true, Sites);
            jobType.Key = 0;
            jobType.Name = ResourceManager.GetString("JobType_All");
            // For the all-types entry, three sites get an empty code and two get 0. Sites not set
            // here keep the empty Id that SiteJobType starts with.
            jobType.SiteJobTypes[(int)SiteId.MyJob].Id = string.Empty;
            jobType.SiteJobTypes[(int)SiteId.eJobs].Id = string.Empty;
            jobType.SiteJobTypes[(int)SiteId.romjob].Id = string.Empty;
            jobType.SiteJobTypes[(int)SiteId.Wowjob].Id = "0";
            jobType.SiteJobTypes[(int)SiteId.Hipo].Id = "0";
            Add(jobType);
            jobType = new JobType(true, Sites);
            jobType.Key = 1;
            jobType.Name = ResourceManager.GetString("JobType_FullTime");
            jobType.SiteJobTypes[(int)SiteId.MyJob].Id = "full-time";
            jobType.SiteJobTypes[(int)SiteId.eJobs].Id = "full";
            jobType.SiteJobTypes[(int)SiteId.romjob].Id = "205";
            jobType.SiteJobTypes[(int)SiteId.Wowjob].Id = "1";
            jobType.SiteJobTypes[(int)SiteId.Hipo].Id = "1";
            Add(jobType);
            jobType = new JobType(true, Sites);
            jobType.Key = 2;
            jobType.Name = ResourceManager.GetString("JobType_PartTime");
            jobType.SiteJobTypes[(int)SiteId.MyJob].Id = "part-time";
            jobType.SiteJobTypes[(int)SiteId.eJobs].Id = "part";
            jobType.SiteJobTypes[(int)SiteId.romjob].Id = "209";
            jobType.SiteJobTypes[(int)SiteId.Wowjob].Id = "2";
            jobType.SiteJobTypes[(int)SiteId.Hipo].Id = "2";
            Add(jobType);
            jobType = new JobType(true, Sites);
            jobType.Key = 3;
            jobType.Name = ResourceManager.GetString("JobType_ProjectBased");
            jobType.SiteJobTypes[(int)SiteId.MyJob].Id = "proiect-unic";
            jobType.SiteJobTypes[(int)SiteId.eJobs].Id = "project";
            jobType.SiteJobTypes[(int)SiteId.romjob].Id = "211";
            jobType.SiteJobTypes[(int)SiteId.Wowjob].Id = "3";
            jobType.SiteJobTypes[(int)SiteId.Hipo].Id = "3";
            Add(jobType);
        }
        #endregion
    }
}
