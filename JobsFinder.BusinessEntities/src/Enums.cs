/*
 * Site identifiers, whose integer values double as per-site list positions, and a yes/no flag.
 */
namespace JobsFinder.BusinessEntities
{
    public enum SiteId
    {
        MyJob,
        eJobs,
        romjob,        
        Wowjob,
        Hipo,
        Jobs
    }

    public enum JobApplied
    {
        Yes,
        No
    }

    

}
