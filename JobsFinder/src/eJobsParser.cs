using JobsFinder.BusinessEntities;

namespace JobsFinder
{
    /// <summary>
    /// Parser for the eJobs site: GET /locuri-de-munca with query parameters; rows of six cells,
    /// of which SiteParser.ParseHtmlTable keeps title, company, city and date.
    /// </summary>
    class eJobsParser : SearchPageParser
    {
        public eJobsParser(string siteUrl) : base(siteUrl, SiteId.eJobs)
        {
        }

        protected override string JobLinkStart
        {
            get { return "/oferta/"; }
        }

        protected override string CompanyLinkStart
        {
            get { return "/angajator/"; }
        }

        protected override string GetSearchPath(int increment, SiteDomain siteDomain, SiteLocation siteLocation)
        {
            return "/locuri-de-munca?q=" + Keyword + "&oras=" + siteLocation.Id + "&domeniu=" + siteDomain.Id
                + "&tip=" + Filter.JobType.SiteJobTypes[(int)SiteId.eJobs].Id
                + "&cariera=" + Filter.CareerLevel.SiteCareerLevels[(int)SiteId.eJobs].Id
                + "&perioada=" + Filter.SearchInterval.SiteSearchIntervals[(int)SiteId.eJobs].Id
                + "&pagina=" + increment.ToString();
        }
    }
}
