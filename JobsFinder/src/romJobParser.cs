using JobsFinder.BusinessEntities;

namespace JobsFinder
{
    /// <summary>
    /// Parser for the romjob site: GET /cautare with query parameters; rows of four cells. The
    /// site filters by job type but not by career level or period.
    /// </summary>
    class romJobParser : SearchPageParser
    {
        public romJobParser(string siteUrl) : base(siteUrl, SiteId.romjob)
        {
        }

        protected override string JobLinkStart
        {
            get { return "/anunt/"; }
        }

        protected override string CompanyLinkStart
        {
            get { return "/firma/"; }
        }

        protected override string GetSearchPath(int increment, SiteDomain siteDomain, SiteLocation siteLocation)
        {
            return "/cautare?q=" + Keyword + "&oras=" + siteLocation.Id + "&domeniu=" + siteDomain.Id
                + "&tip=" + Filter.JobType.SiteJobTypes[(int)SiteId.romjob].Id
                + "&pagina=" + increment.ToString();
        }
    }
}
