/*
 * Scrapes job listings from the MyJob site and reads its domain and city filter lists. GetJobsList
 * builds a path-style search URL for every MyJob domain and location pair in the shared Filter and
 * downloads each page. From each page it keeps only the first HTML table, and it pairs the rows
 * from ParseHtmlTable with the links from GetUrls by row index to build Job objects.
 * GetDataFilters downloads the main page once and passes the same HTML to the domain and city
 * parsers, which read the option lists of the site's select elements. UrlToParse is assigned
 * before every GetHTMLDocument call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using JobsFinder.BusinessEntities;
using JobsFinder.Utilities;

namespace JobsFinder
{
    class MyJobParser: SiteParser
    {
        /// <summary>
        /// Sets the base URL, UTF-8 and the MyJob site id; that id selects the MyJob slot in the
        /// shared per-site filter tables.
        /// </summary>
        public MyJobParser(string siteUrl)
        {
            SiteUrl = siteUrl;
            Encoding = Encoding.GetEncoding("utf-8");
            SiteId = SiteId.MyJob;
        }

        private MyJobParser() { }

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
        /// Builds the URL from path segments, adding one only for a non-empty value, with the page
        /// number always last. For keyword "java", location id "3", all other ids empty and
        /// increment 2, the result is SiteUrl/locuri-munca/q-java/oras-3/pagina-2.
        /// </summary>
        private string GetURLToParse(int increment, Domain domain, SiteDomain siteDomain, SiteLocation siteLocation)
        {
            string sParams = string.Empty;
            string sKeyWord = Filter.Keyword;
            sKeyWord = sKeyWord.Trim();
            if (sKeyWord != string.Empty)
                sParams += "/q-" + sKeyWord.Trim();
            if (!string.IsNullOrEmpty(siteLocation.Id))
                sParams += "/oras-" + siteLocation.Id;
            if (!string.IsNullOrEmpty(siteDomain.Id))
                sParams += "/domeniu-" + siteDomain.Id;
            string sJobType = Filter.JobType.SiteJobTypes[(int)SiteId.MyJob].Id;
            if (sJobType != string.Empty)
                sParams += "/contract-" + sJobType;
            string sCareerLevel = Filter.CareerLevel.SiteCareerLevels[(int)SiteId.MyJob].Id;
            if (sCareerLevel != string.Empty)
                sParams += "/cariera-" + sCareerLevel;
            string sZile = Filter.SearchInterval.SiteSearchIntervals[(int)SiteId.MyJob].Id;
            if (sZile != string.Empty)
                sParams += "/zile-" + sZile;
            sParams += "/pagina-" + increment.ToString();
            return SiteUrl + "/locuri-munca" + sParams;
        }

        /// <summary>
        /// Collects one result page across all MyJob domain and location pairs. The catch returns
        /// what was gathered before a failure, so an error on one URL ends the scan but keeps the
        /// earlier rows.
        /// </summary>
        public override List<Job> GetJobsList(int increment)
        {
            List<Job> jobsList = new List<Job>();
            Hashtable urlCollection = null;
            ArrayList parsedArray = null;
            string sDocument = string.Empty;
            try
            {
                foreach (Domain domain in Filter.Domains)
                {
                    foreach (SiteDomain siteDomain in domain.SiteDomains)
                    {
                        if (siteDomain.SiteId != SiteId.MyJob)
                            continue;
                        foreach (SiteLocation siteLocation in Filter.Location.SiteLocations)
                        {
                            if (siteLocation.SiteId != SiteId.MyJob)
                                continue;
                            UrlToParse = GetURLToParse(increment, domain, siteDomain, siteLocation);
                            sDocument = GetHTMLDocument();
                            // Splitting on "<table" makes element 1 the text after the first table
                            // tag; only that part is parsed, and later tables are ignored.
                            string[] tableParts = Regex.Split(sDocument, "<table", RegexOptions.IgnoreCase);
                            for (int i = 0; i < tableParts.Length; i++)
                            {
                                if (i == 1)
                                {
                                    // Banner rows are cut out so they are not parsed as job rows,
                                    // which would shift the row-to-link pairing by index.
                                    if (tableParts[i].IndexOf("<tr class=\"bannerrow") > 0)
                                        tableParts[i] = Globals.RemoveBetween(tableParts[i], "<tr class=\"bannerrow", "</tr>");

                                    tableParts[i] = tableParts[i].Replace("&nbsp;", "");
                                    tableParts[i] = tableParts[i].Replace("&#8776;", "≈");
                                    tableParts[i] = tableParts[i].Replace("&#8211;", "–");
                                    tableParts[i].Trim();
                                    // The row limit comes from the MyJob entry of Globals.Sites,
                                    // and the jobs below are labelled with that entry's name.
                                    parsedArray = ParseHtmlTable(tableParts[i], string.Empty, Globals.Sites[(int)SiteId.MyJob].RowsPerPage);
                                    if (parsedArray == null || parsedArray.Count == 0)
                                        continue;
                                    // GetUrls numbers its entries from 0 in row order, which is
                                    // what lets urlCollection[j] match parsedArray[j].
                                    urlCollection = GetUrls(tableParts[i]);
                                    if (urlCollection.Count == 0)
                                        continue;
                                    for (int j = 0; j < parsedArray.Count; j++)
                                    {
                                        // Column 0 holds the title followed by extra text, and the
                                        // title is cut at the earliest stop word. A row where no
                                        // stop word is found, or where one starts the text, is
                                        // skipped.
                                        string cleanText = ((ArrayList)parsedArray[j])[0].ToString().Trim();
                                        string[] stopWords = { " Cerinte:", " Salveaza jobul", "Vezi detalii" };
                                        int iCutStop = Globals.MinimIndexOf(cleanText, stopWords);
                                        if (iCutStop <= 0)
                                            continue;
                                        cleanText = cleanText.Substring(0, iCutStop);
                                        cleanText = cleanText.Trim();
                                        string sFirm = ((ArrayList)parsedArray[j])[1].ToString().Trim();
                                        sFirm = sFirm != string.Empty ? sFirm : "Neafisata";
                                        string sOras = string.Empty;
                                        string sDate = ((ArrayList)parsedArray[j])[3].ToString().Trim();
                                        // Column 3 is the age of the ad: "3 zile" gives 3, so the
                                        // job date is today minus three days, written as
                                        // day.month.year.
                                        int interval = GetInterval(sDate);
                                        DateTime date = DateTime.Now.AddDays(-1 * interval);
                                        string sDateGen = date.Date.ToString("dd.MM.yyyy");
                                        string url = string.Empty;
                                        string anchor = string.Empty;
                                        // A row without a matching link entry keeps an empty url
                                        // and anchor and ends up with city Neafisata.
                                        if (urlCollection[j] != null)
                                        {
                                            url = ((ArrayList)urlCollection[j])[0].ToString();
                                            anchor = ((ArrayList)urlCollection[j])[1].ToString();
                                            string sSeparator = "/";
                                            char[] separator = sSeparator.ToCharArray();
                                            // Splitting the job link on / without empty entries
                                            // leaves scheme and host in the first two elements.
                                            // The city is the third element without its first 13
                                            // characters, with each word capitalised.
                                            string[] urlParts = url.Split(separator, StringSplitOptions.RemoveEmptyEntries);
                                            if (urlParts.Length > 1)
                                                sOras = Globals.UppercaseFirstEachWord(urlParts[2].Substring(13, urlParts[2].Length - 13));
                                            // A city of Romania marks a country-wide ad; it is
                                            // skipped when the filter excludes those, and
                                            // otherwise shown as Toate orasele.
                                            if (Filter.ExcludeToateOraseleYN && sOras == "Romania")
                                                continue;
                                            sOras = sOras == "Romania" ? "Toate orasele" : sOras;
                                        }
                                        sOras = sOras != string.Empty ? sOras : "Neafisata";
                                        jobsList.Add(new Job(cleanText, sFirm, sOras, sDateGen, url, anchor, Globals.Sites[(int)SiteId.MyJob].Name, JobApplied.No.ToString(), string.Empty));
                                    }
                                }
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
        /// Turns the age text into days: "5 zile" gives 5, text with azi gives 0, ieri gives 1, and
        /// anything else gives 0. A non-numeric prefix before " zile" makes Convert.ToInt16 throw,
        /// which GetJobsList catches.
        /// </summary>
        private int GetInterval(string sInterval)
        {
            int index = sInterval.IndexOf(" zile");
            if (index >= 0)
            {
                return Convert.ToInt16(sInterval.Substring(0, index));
            }
            index = sInterval.IndexOf("azi");
            if (index >= 0)
            {
                return 0;
            }
            index = sInterval.IndexOf("ieri");
            if (index >= 0)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Returns a Hashtable keyed 0, 1, 2 ... in row order, whose values are two-element lists:
        /// the job link, then the company link or an empty string. Replacing each href=" with
        /// SiteUrl makes links absolute and drops the opening quote, so each link runs up to its
        /// closing quote.
        /// </summary>
        public override Hashtable GetUrls(string text)
        {
            Hashtable tableUrls = new Hashtable();
            ArrayList urls = null;
            int index = 0;
            int iCount = 0;
            text = text.Replace("href=\"", SiteUrl);
            try
            {
                while (index >= 0)
                {
                    // Moves text to its first <td; once text begins with <td, the second check
                    // finds it at position 0 and changes nothing.
                    if (text.IndexOf("<td") > 0)
                        text = text.Remove(0, text.IndexOf("<td"));
                    if (text.IndexOf("<td") > 0)
                        text = text.Remove(0, text.IndexOf("<td"));
                    // Job links start with /anunturi or, failing that, /locuri-munca; when neither
                    // is found, index is -1 and the loop ends.
                    index = text.IndexOf(SiteUrl + "/anunturi");
                    if (index == -1)
                        index = text.IndexOf(SiteUrl + "/locuri-munca");
                    if (index > 0)
                    {
                        text = text.Remove(0, index);
                        urls = new ArrayList();
                        urls.Add(text.Substring(0, text.IndexOf("\"")));
                        if (text.IndexOf("<td") > 0)
                            text = text.Remove(0, text.IndexOf("<td"));
                        string sFirmUrl = string.Empty;
                        // The company link is taken only before the cell's </td, so a link from a
                        // later row is not attached to this one.
                        if (text.IndexOf(SiteUrl + "/companii") > 0 && text.IndexOf(SiteUrl + "/companii") < text.IndexOf("</td"))
                        {
                            text = text.Remove(0, text.IndexOf(SiteUrl + "/companii"));
                            sFirmUrl = text.Substring(0, text.IndexOf("\""));
                            urls.Add(sFirmUrl);
                        }
                        else
                        {
                            urls.Add(sFirmUrl);
                        }
                        tableUrls.Add(iCount, urls);
                        iCount++;
                        if (text.IndexOf("<tr") > 0)
                        {
                            text = text.Remove(0, text.IndexOf("<tr"));
                        }
                        else
                        {
                            index = -1;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return tableUrls;
        }

        /// <summary>
        /// Does nothing when the site is already marked unavailable; any failure marks it
        /// unavailable and is rethrown.
        /// </summary>
        public override void GetDataFilters(ref List<Location> locations, ref List<Domain> domains)
        {
            //acquire datafilters from main page
            try
            {
                if (!SiteAvailable)
                    return;
                UrlToParse = SiteUrl;
                //html for main page
                string html = GetHTMLDocument();
                GetSiteDomains(ref domains, html);

                GetSiteLocations(ref locations, html);
            }
            catch (Exception ex)
            {
                SiteAvailable = false;
                throw ex;
            }
        }

        /// <summary>
        /// Looks for the select named domid, falling back to f_domeniu, and returns unchanged if
        /// neither is found. The text is cut at the first &lt;/select&gt;; if none follows, Remove
        /// throws and GetDataFilters handles it.
        /// </summary>
        private void GetSiteDomains(ref List<Domain> domains, string html)
        {
            string domeniu = string.Empty;
            //clear html from useless tags
            int indx = html.IndexOf("name=\"domid\"");
            if (indx == -1)
                indx = html.IndexOf("name=\"f_domeniu\"");

            if (indx == -1)
                return;
            domeniu = html.Remove(0, indx);
            domeniu = domeniu.Remove(domeniu.IndexOf("</select>"), domeniu.Length - domeniu.IndexOf("</select>"));
            indx = domeniu.IndexOf("<option value=");
            // Each pass consumes one option: 14 is the length of "<option value=", the value runs
            // to the next > with quotes removed, and the name lies between > and </option>. For
            // <option value="12">IT</option> this gives id 12 and name IT.
            while (indx >= 0)
            {
                domeniu = domeniu.Remove(0, domeniu.IndexOf("<option value=") + 14);
                string sVal = domeniu.Substring(0, domeniu.IndexOf(">"));
                sVal = sVal.Replace("\"", "");
                sVal = sVal.Replace("'", "");
                string sName = domeniu.Substring(domeniu.IndexOf(">") + 1, domeniu.IndexOf("</option>") - domeniu.IndexOf(">") - 1);
                domeniu = domeniu.Remove(0, domeniu.IndexOf("</option>") + 8);
                AddNewDomain(ref domains, sVal.Trim(), sName.Trim());
                Globals.iDomain++;
                indx = domeniu.IndexOf("<option value=");
            }
        }

        /// <summary>
        /// Same option scan as for domains, on the select named cityid or f_oras, counting options
        /// in Globals.iLocation.
        /// </summary>
        private void GetSiteLocations(ref List<Location> locations, string html)
        {
            string oras = string.Empty;
            //clear html from useless tags
            int indx = html.IndexOf("name=\"cityid\"");
            if (indx == -1)
                indx = html.IndexOf("name=\"f_oras\"");

            if (indx == -1)
                return;
            oras = html.Remove(0, indx);
            oras = oras.Remove(oras.IndexOf("</select>"), oras.Length - oras.IndexOf("</select>"));
            indx = oras.IndexOf("<option value=");
            while (indx >= 0)
            {
                oras = oras.Remove(0, oras.IndexOf("<option value=") + 14);
                string sVal = oras.Substring(0, oras.IndexOf(">"));
                sVal = sVal.Replace("\"", "");
                sVal = sVal.Replace("'", "");
                string sName = oras.Substring(oras.IndexOf(">") + 1, oras.IndexOf("</option>") - oras.IndexOf(">") - 1);
                oras = oras.Remove(0, oras.IndexOf("</option>") + 8);
                AddNewLocation(ref locations, sVal.Trim(), sName.Trim());
                Globals.iLocation++;
                indx = oras.IndexOf("<option value=");
            }

            // Appended after the site's cities; it is not reached when no city select was found.
            AddNewLocation(ref locations, "strainatate", "strainatate");
        }
    }
}
