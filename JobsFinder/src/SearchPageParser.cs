using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using JobsFinder.BusinessEntities;

namespace JobsFinder
{
    /// <summary>
    /// A site whose search is one GET page and whose results are the rows of the first table on
    /// it: title with the job link, company with its link, city and date (dd.MM.yyyy). Its filter
    /// page has a domain and a city select. The subclasses name the site's addresses and fields.
    /// </summary>
    abstract class SearchPageParser : SiteParser
    {
        protected SearchPageParser(string siteUrl, SiteId siteId)
        {
            SiteUrl = siteUrl;
            Encoding = Encoding.GetEncoding("utf-8");
            SiteId = siteId;
        }

        private int startPageNo = 1;
        public override int StartPageNo
        {
            get { return startPageNo; }
            set { startPageNo = value; }
        }

        private Encoding encoding;
        public override Encoding Encoding
        {
            get { return encoding; }
            set { encoding = value; }
        }

        /// <summary>
        /// Path and query of one result page of the search for this domain and city.
        /// </summary>
        protected abstract string GetSearchPath(int increment, SiteDomain siteDomain, SiteLocation siteLocation);

        /// <summary>
        /// The start of the job links and of the company links in the result rows, e.g. "/oferta/".
        /// </summary>
        protected abstract string JobLinkStart { get; }
        protected abstract string CompanyLinkStart { get; }

        protected string Keyword
        {
            get { return Uri.EscapeDataString(Filter.Keyword.Trim()); }
        }

        public override List<Job> GetJobsList(int increment)
        {
            List<Job> jobsList = new List<Job>();
            Site site = Globals.Sites[(int)SiteId];
            try
            {
                foreach (Domain domain in Filter.Domains)
                {
                    foreach (SiteDomain siteDomain in domain.SiteDomains)
                    {
                        if (siteDomain.SiteId != SiteId)
                            continue;
                        foreach (SiteLocation siteLocation in Filter.Location.SiteLocations)
                        {
                            if (siteLocation.SiteId != SiteId)
                                continue;
                            UrlToParse = SiteUrl + GetSearchPath(increment, siteDomain, siteLocation);
                            string[] tableParts = Regex.Split(GetHTMLDocument(), "<table", RegexOptions.IgnoreCase);
                            if (tableParts.Length < 2)
                                continue;
                            ArrayList parsedArray = ParseHtmlTable(tableParts[1], string.Empty, site.RowsPerPage);
                            if (parsedArray == null || parsedArray.Count == 0)
                                continue;
                            // Rows and links are paired by position, as in MyJobParser.
                            Hashtable urlCollection = GetUrls(tableParts[1]);
                            for (int j = 0; j < parsedArray.Count; j++)
                            {
                                ArrayList row = (ArrayList)parsedArray[j];
                                string sFirm = row[1].ToString().Trim();
                                string sOras = row[2].ToString().Trim();
                                string url = string.Empty;
                                string anchor = string.Empty;
                                if (urlCollection[j] != null)
                                {
                                    url = ((ArrayList)urlCollection[j])[0].ToString();
                                    anchor = ((ArrayList)urlCollection[j])[1].ToString();
                                }
                                jobsList.Add(new Job(row[0].ToString().Trim(), sFirm != string.Empty ? sFirm : "Neafisata",
                                    sOras != string.Empty ? sOras : "Neafisata", row[3].ToString().Trim(), url, anchor, site.Name,
                                    JobApplied.No.ToString(), string.Empty));
                            }
                        }
                    }
                }
            }
            catch
            {
                return jobsList;
            }
            return jobsList;
        }

        /// <summary>
        /// For each result row holding a job link, the pair [job link, company link], keyed 0, 1,
        /// 2 in row order; the company link is empty when the row has none.
        /// </summary>
        public override Hashtable GetUrls(string text)
        {
            Hashtable tableUrls = new Hashtable();
            foreach (string row in Regex.Split(text, "<tr", RegexOptions.IgnoreCase))
            {
                string jobUrl = GetLink(row, JobLinkStart);
                if (jobUrl == string.Empty)
                    continue;
                ArrayList urls = new ArrayList();
                urls.Add(jobUrl);
                urls.Add(GetLink(row, CompanyLinkStart));
                tableUrls.Add(tableUrls.Count, urls);
            }
            return tableUrls;
        }

        private string GetLink(string row, string linkStart)
        {
            int index = row.IndexOf("href=\"" + linkStart);
            if (index < 0)
                return string.Empty;
            index += "href=\"".Length;
            return SiteUrl + row.Substring(index, row.IndexOf("\"", index) - index);
        }

        /// <summary>
        /// Reads the domain and city selects of the site's main page.
        /// </summary>
        public override void GetDataFilters(ref List<Location> locations, ref List<Domain> domains)
        {
            try
            {
                if (!SiteAvailable)
                    return;
                UrlToParse = SiteUrl;
                string html = GetHTMLDocument();
                foreach (string[] option in GetOptions(html, "name=\"domeniu\""))
                {
                    AddNewDomain(ref domains, option[0], option[1]);
                    Globals.iDomain++;
                }
                foreach (string[] option in GetOptions(html, "name=\"oras\""))
                {
                    AddNewLocation(ref locations, option[0], option[1]);
                    Globals.iLocation++;
                }
            }
            catch (Exception ex)
            {
                SiteAvailable = false;
                throw ex;
            }
        }

        /// <summary>
        /// The [value, text] of each option of the select named by selectName.
        /// </summary>
        private static List<string[]> GetOptions(string html, string selectName)
        {
            List<string[]> options = new List<string[]>();
            int start = html.IndexOf(selectName);
            if (start < 0)
                return options;
            string select = html.Substring(start, html.IndexOf("</select>", start) - start);
            foreach (Match match in Regex.Matches(select, "<option value=\"([^\"]*)\"[^>]*>([^<]*)</option>"))
            {
                options.Add(new string[] { match.Groups[1].Value.Trim(), match.Groups[2].Value.Trim() });
            }
            return options;
        }
    }
}
