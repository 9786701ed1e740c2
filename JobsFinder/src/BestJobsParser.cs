/*
 * Scrapes one job site: it builds search URLs from the shared Filter, downloads each results page,
 * and turns every HTML table on it into Job records. It also reads the site's advanced-search page
 * to fill the location and domain lists that the filters offer. GetJobsList runs one search for
 * each pairing of a site domain and a site location that belong to this site. For each search it
 * sets the inherited UrlToParse before calling GetHTMLDocument, because that state is shared by
 * both. Parsing is plain string cutting by markers, and any parse error drops only the table being
 * read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

using JobsFinder.BusinessEntities;

namespace JobsFinder
{
    class BestJobsParser : SiteParser
    {
        #region Members
        private int startPageNo = 1;
        Encoding encoding;
        /// <summary>
        /// Maps each month name as it appears on the site to its two-digit number; GetDate reads
        /// it.
        /// </summary>
        Hashtable Months;
        #endregion

        #region Constructors
        public BestJobsParser(string siteUrl)
        {
            SiteUrl = siteUrl;
            // Set through the overridden property, so the value is stored in the encoding field.
            Encoding = Encoding.GetEncoding("utf-8");
            SiteId = SiteId.BestJobs;

            Months = new Hashtable();
            Months.Add("Ianuarie", "01");
            Months.Add("Februarie", "02");
            Months.Add("Martie", "03");
            Months.Add("Aprilie", "04");
            Months.Add("Mai", "05");
            Months.Add("Iunie", "06");
            Months.Add("Iulie", "07");
            Months.Add("August", "08");
            Months.Add("Septembrie", "09");
            Months.Add("Octombrie", "10");
            Months.Add("Noiembrie", "11");
            Months.Add("Decembrie", "12");
        }

        /// <summary>
        /// Private, so every instance has to be built with a site URL, which also fills the month
        /// table.
        /// </summary>
        BestJobsParser() { ; }
        #endregion

        #region Properties
        public override int StartPageNo
        {
            set
            {
                startPageNo = value;
            }

            get
            {
                return startPageNo;
            }
        }

        public override Encoding Encoding
        {
            set
            {
                encoding = value;
            }

            get
            {
                return encoding;
            }
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Builds a path of the form
        /// base/cautare/locuri-de-munca[+keyword]/location/domain/level/type/interval/pag-N,
        /// skipping any empty segment. For example, base "X", keyword "c#", location "bucuresti",
        /// other ids empty and increment 2 give "X/cautare/locuri-de-munca+c%23/bucuresti/pag-2".
        /// </summary>
        string GetURLToParse(int increment,
                        Domain domain, SiteDomain siteDomain, SiteLocation siteLocation)
        {
            string result = string.Empty;
            string keyword = Filter.Keyword;

            // The keyword is joined to the path with "+", so a literal "+" in it has to be
            // escaped. A raw "#" would start a URL fragment and cut off everything after it.
            keyword = keyword.Replace("+", "%2B");
            keyword = keyword.Replace("#", "%23");
            result = SiteUrl;
            result += @"/cautare/locuri-de-munca";

            if (keyword.Trim() != string.Empty)
            {
                result += "+" + keyword.Trim();
            }

            if (siteLocation.Id != string.Empty)
            {
                result += @"/" + siteLocation.Id;
            }

            if (siteDomain.Id != string.Empty)
            {
                result += @"/" + siteDomain.Id;
            }

            // Only the first site entry of career level, job type and search interval is used.
            string careerLevel = Filter.CareerLevel.SiteCareerLevels[0].Id;
            if (careerLevel != string.Empty)
            {
                result += @"/" + careerLevel;
            }

            string jobtype = Filter.JobType.SiteJobTypes[0].Id;
            if (jobtype != string.Empty)
            {
                result += @"/" + jobtype;
            }

            string searchInterval = Filter.SearchInterval.SiteSearchIntervals[0].Id;
            if (searchInterval != string.Empty)
            {
                result += @"/" + searchInterval;
            }

            result += @"/pag-" + increment.ToString();

            return result;

        }

        /// <summary>
        /// Returns the jobs from page number increment for every matching domain/location pair, all
        /// added to one list.
        /// </summary>
        public override List<Job> GetJobsList(int increment)
        {

            List<Job> jobs = new List<Job>();

            string stringToParse = string.Empty;


            string[] jobsTable;

            try
            {
                foreach (Domain domain in Filter.Domains)
                {
                    foreach (SiteDomain siteDomain in domain.SiteDomains)
                    {

                        if (siteDomain.SiteId == SiteId.BestJobs)
                        {
                            // Only locations tagged for this site are combined with this site's
                            // domains, so a search runs once for each valid pair.
                            foreach (SiteLocation siteLocation in Filter.Location.SiteLocations)
                            {
                                if (siteLocation.SiteId == SiteId.BestJobs)
                                {

                                    // UrlToParse has to be assigned before GetHTMLDocument, which
                                    // downloads whatever it holds.
                                    UrlToParse = GetURLToParse(increment, domain, siteDomain, siteLocation);

                                    stringToParse = GetHTMLDocument();

                                    // Each chunk after the split starts just after a "<table" tag;
                                    // letter case is ignored when matching.
                                    jobsTable = Regex.Split(stringToParse, "<table", RegexOptions.IgnoreCase);

                                    // The last seven chunks of the page are never parsed.
                                    for (int i = 0; i < (jobsTable.Length - 7); i++)
                                    {
                                        jobsTable[i] = jobsTable[i].Replace(@"&nbsp;", string.Empty);
                                        // Removing "amp;" turns "&amp;" into "&" in links and
                                        // text, so query strings in result links come out usable.
                                        jobsTable[i] = jobsTable[i].Replace(@"amp;", string.Empty);
                                        jobsTable[i] = jobsTable[i].Replace(@"<span style='font-weight:bold;background-color:transparent;font-size: inherit;'>", string.Empty);
                                        jobsTable[i] = jobsTable[i].Replace(@"</span>", string.Empty);
                                        jobsTable[i] = jobsTable[i].Trim();

                                        // A chunk that holds no job yields an empty list, so
                                        // adding it changes nothing.
                                        jobs.AddRange(ParseHtmlTable(jobsTable[i]));


                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any failure stops every remaining search, but the jobs gathered so far are still
                // returned.
                return jobs;
            }

            return jobs;
        }
        #endregion

        /// <summary>
        /// Extrage informatii legate de un loc de munca.
        /// </summary>
        /// <param name="sHtml">HTML string.</param>
        /// <returns>List that contains the parsed jobs.</returns>
        List<Job> ParseHtmlTable(string sHtml)
        {
            // Reads a single job from the chunk by cutting the string forward past each marker in
            // turn. Because of that, the fields have to be read in page order: URL, title,
            // company, city, date.
            List<Job> jobs = new List<Job>();
            try
            {
                string sLookingFor = "href=";

                if (sHtml.IndexOf(sLookingFor) < 0)
                {
                    // A chunk without a link holds no job and yields an empty list.
                    return jobs;
                }

                //Url
                sHtml = sHtml.Remove(0, sHtml.IndexOf(sLookingFor) + sLookingFor.Length + 1);
                string urlDetails = sHtml.Substring(0, sHtml.IndexOf("\""));

                //Title
                sLookingFor = ">";

                sHtml = sHtml.Remove(0, sHtml.IndexOf(sLookingFor) + sLookingFor.Length);

                string title = sHtml.Substring(0, sHtml.IndexOf("</a>"));
                title = title.Trim();


                //Company Website
                string[] arrayUrlStartWithAndEquals = { "http://www.bestjobs.ro/firme", "Confidential" };
                // The marker returned here picks the branch: a confidential listing or a company
                // link.
                sLookingFor = Globals.MinimIndexOf(sHtml, arrayUrlStartWithAndEquals, true);

                string urlCompanyDetails = string.Empty;
                string companyName = string.Empty;

                if (sLookingFor == "Confidential")
                {
                    urlCompanyDetails = string.Empty;
                    companyName = @"Confidential";
                }
                else
                {
                    // The link prefix is removed and then put back in front of the rest of the
                    // link, up to the closing single quote.
                    sHtml = sHtml.Remove(0, sHtml.IndexOf(sLookingFor) + sLookingFor.Length);

                    urlCompanyDetails = sLookingFor + sHtml.Substring(0, sHtml.IndexOf("'"));


                    //Company name
                    sLookingFor = "'>";

                    sHtml = sHtml.Remove(0, sHtml.IndexOf(sLookingFor) + sLookingFor.Length);

                    companyName = sHtml.Substring(0, sHtml.IndexOf("</a>"));
                    companyName = companyName.Trim();
                }

                //City
                sLookingFor = @"<span class=""sr-city"">";

                sHtml = sHtml.Remove(0, sHtml.IndexOf(sLookingFor) + sLookingFor.Length);

                string city = sHtml.Substring(0, sHtml.IndexOf("<"));
                // The opening parenthesis around the city name is stripped.
                city = city.Replace("(", string.Empty);
                city = city.Trim();

                //De neafisat orase
                city = city != string.Empty ? city : "Neafisata";
                // With that filter option set, listings whose city is "locatii multiple" are left
                // out.
                if (Filter.ExcludeToateOraseleYN == true && city == "locatii multiple")
                {
                    return jobs;
                }

                //Date
                sLookingFor = @"<span class=""sr-date"">";

                sHtml = sHtml.Remove(0, sHtml.IndexOf(sLookingFor) + sLookingFor.Length);
                string date = sHtml.Substring(0, sHtml.IndexOf("<"));
                date = date.Trim();

                // A date such as "12 Martie" becomes "12.03" plus the current year, or the year
                // before when that month is still to come.
                date = GetDate(date);

                // A missing marker makes a Substring call throw. The catch below then swallows it,
                // so a broken table yields no job instead of a partial one.
                Job job = new Job(title,
                            companyName,
                            city,
                            date,
                            urlDetails,
                            urlCompanyDetails,
                            Globals.Sites[0].Name,
                            JobApplied.No.ToString(),
                            string.Empty);

                jobs.Add(job);
            }
            catch (Exception)
            {
            }

            return jobs;
        }

        /// <summary>
        /// Splits on spaces, so "12 Martie" gives day "12" and month name "Martie". With fewer than
        /// two tokens the indexing throws, and the exception goes up to ParseHtmlTable. A month
        /// name not in the table gives null, which Convert.ToInt32 turns into 0. In that case the
        /// year is never decremented and the month part of the result is empty.
        /// </summary>
        string GetDate(string siteDate)
        {
            string result = string.Empty;
            try
            {
                char[] separators = { ' ' };
                string[] dates = siteDate.Split(separators, StringSplitOptions.RemoveEmptyEntries);
                int year = DateTime.Now.Year;
                if (Convert.ToInt32((string)Months[dates[1]]) > DateTime.Now.Month)
                    year--;
                result = dates[0] + "." +
                        (string)Months[dates[1]] + "." +
                        year.ToString();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// Fills both lists from a single download of the advanced-search page and does nothing if
        /// the site is already marked unavailable.
        /// </summary>
        public override void GetDataFilters(ref List<Location> locations, ref List<Domain> domains)
        {
            string htmlString;
            try
            {
                if (!SiteAvailable)
                {
                    return;
                }

                UrlToParse = SiteUrl + @"/search/advanced/";
                htmlString = GetHTMLDocument();
                // Both parsers read the same HTML string: locations first, then domains.
                GetSiteLocations(ref locations, htmlString);
                GetSiteDomains(ref domains, htmlString);
            }
            catch (Exception ex)
            {
                // Any failure marks the site unavailable before rethrowing, so later calls return
                // at once.
                SiteAvailable = false;
                throw ex;
            }

        }

        /// <summary>
        /// Works only inside the select named domenii[], cut at its first closing select tag. Each
        /// option's visible text becomes a domain, and its id is built from that text. For example,
        /// "IT / Software" becomes the id "it-software".
        /// </summary>
        void GetSiteDomains(ref List<Domain> domains, string html)
        {
            string html1 = html.Remove(0, html.IndexOf("name=\"domenii[]\""));

            html1 = html1.Remove(html1.IndexOf("</select>"));

            int start = html1.IndexOf("<option value=");

            while (start >= 0)
            {
                // The 14 matches the length of "<option value=", so the cut lands just after that
                // marker.
                html1 = html1.Remove(0, html1.IndexOf("<option value=") + 14);

                //Extrag valoarea
                string value = html1.Substring(html1.IndexOf(">") + 1,
                    html1.IndexOf("</option>") - html1.IndexOf(">") - 1);
                value = value.Trim();

                string id = value.ToLower();
                id = id.Replace(" / ", "-");
                id = id.Replace(" ", "-");

                AddNewDomain(ref domains, id, value);

                html1 = html1.Remove(0, html1.IndexOf("</option>") + 8);

                // The shared counter goes up once for each option read.
                Globals.iDomain++;

                start = html1.IndexOf("<option value=");

            }

        }

        /// <summary>
        /// Same option-reading loop as GetSiteDomains, applied to the select named orase[].
        /// </summary>
        void GetSiteLocations(ref List<Location> locations, string html)
        {
            string html1 = html.Remove(0, html.IndexOf("name=\"orase[]\""));

            html1 = html1.Remove(html1.IndexOf("</select>"));

            int start = html1.IndexOf("<option value=");

            while (start >= 0)
            {

                // Here start is the index already found, so this cut matches the search-again form
                // used in GetSiteDomains.
                html1 = html1.Remove(0, start + 14);

                //Extrag valoarea
                string value = html1.Substring(html1.IndexOf(">") + 1,
                    html1.IndexOf("</option>") - html1.IndexOf(">") - 1);
                value = value.Trim();

                string id = value.ToLower();
                id = id.Replace(" / ", "-");
                id = id.Replace(" ", "-");

                AddNewLocation(ref locations, id, value);

                html1 = html1.Remove(0, html1.IndexOf("</option>") + 8);

                Globals.iLocation++;

                start = html1.IndexOf("<option value=");


            }

            // A fixed "strainatate" entry is added after the site's options, with the same text
            // used as id and name.
            AddNewLocation(ref locations, "strainatate", "strainatate");


        }
    }
}
