/*
 * Fetches job listings from one site and turns them into Job objects, and reads the site's search
 * form to fill the domain and location filters. SiteParser's background worker calls GetJobsList
 * once per page, starting at StartPageNo. On the first page, each Hipo domain and location pair in
 * the filter is sent as a POST built by GetPostData; that call keeps the response cookies in the
 * shared CookieContainer, which later GET pages reuse. The fifth "<table" piece of each page goes
 * to both ParseHtmlTable and GetUrls, whose results are joined by row index. GetDataFilters reads
 * the options of two selects on the advanced search page through AddNewDomain and AddNewLocation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

using JobsFinder.BusinessEntities;
using System.Text.RegularExpressions;

namespace JobsFinder
{
    internal class hipoParser : SiteParser
    {
        #region Fields

        /// <summary>
        /// Backs the Encoding override, since the base getter returns null. GetHTMLDocument decodes
        /// pages with it, and the POST overload encodes the form body with it.
        /// </summary>
        Encoding encoding;
        /// <summary>
        /// SearchJobs starts at this page, and GetJobsList compares its page number with this value
        /// to choose between posting the form and fetching a later page.
        /// </summary>
        int startPageNo = 1;

        #endregion

        #region Constructors

        public hipoParser(string siteUrl)
        {
            this.SiteUrl = siteUrl;
            // Set before any fetch, because both GetHTMLDocument overloads read Encoding.
            this.Encoding = Encoding.GetEncoding("iso-8859-1");
            this.SiteId = SiteId.Hipo;
        }

        private hipoParser()
        {
        }

        #endregion

        #region Properties

        public override int StartPageNo
        {
            get { return startPageNo; }
            set { startPageNo = value; }
        }

        public override Encoding Encoding
        {
            get { return encoding; }
            set { encoding = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Builds an application/x-www-form-urlencoded body. The escapes turn the keyword "C# &amp;
        /// .NET" into "C%23+%26+.NET": '&amp;' becomes "%26", the spaces become '+', and '#'
        /// becomes "%23" last. That order is safe because "%23" has no space in it.
        /// </summary>
        private string GetPostData(Domain domain, SiteDomain siteDomain, SiteLocation siteLocation)
        {
            string PostData = string.Empty, KeyWord = this.Filter.Keyword;

            KeyWord = KeyWord.Replace("%", "%25"); // '%' first, so the escapes below stay as they are
            KeyWord = KeyWord.Replace("&", "%26"); // '&' would start another field
            KeyWord = KeyWord.Replace("=", "%3D");
            KeyWord = KeyWord.Replace("+", "%2B"); // '+' invalid under postmethod
            KeyWord = KeyWord.Replace(" ", "+"); // ' ' means '+' under postmethod           
            KeyWord = KeyWord.Replace("#", "%23"); // '#' invalid under postmethod .. just bring job titles with '#', dont go in detail mode not yet
            PostData = "cuvintek=";
            PostData = PostData + KeyWord + "&";

            // The field names are percent-encoded brackets. They name the same
            // controls[select][domeniu][value] and controls[select][oras][value] selects that
            // GetSiteDomains and GetSiteLocations read, so the Ids are option values taken from
            // those lists.
            PostData = PostData + "controls%5Bselect%5D%5Bdomeniu%5D%5Bvalue%5D=" + siteDomain.Id + "&";
            PostData = PostData + "controls%5Bselect%5D%5Bindustrie%5D%5Bvalue%5D=0&";

            // SiteJobTypes and SiteCareerLevels are indexed by the SiteId value cast to int, so
            // those lists must be ordered by SiteId.
            string jobType = this.Filter.JobType.SiteJobTypes[(int)SiteId.Hipo].Id;
            PostData = PostData + "controls%5Bselect%5D%5Btipjob%5D%5Bvalue%5D=" + jobType + "&";
            string careerLevel = this.Filter.CareerLevel.SiteCareerLevels[(int)SiteId.Hipo].Id;
            PostData = PostData + "controls%5Bselect%5D%5Bniveljob%5D%5Bvalue%5D=" + careerLevel + "&";

            PostData = PostData + "controls%5Bselect%5D%5Boras%5D%5Bvalue%5D=" + siteLocation.Id + "&";
            // The last field has no trailing '&'.
            PostData = PostData + "cav=Cauta";

            return PostData;
        }

        /// <summary>
        /// Runs one search for each pair of Hipo domain and Hipo location in the filter, and adds
        /// all rows to one list. A later page is fetched once: the site pages only the search posted
        /// last. Any failure returns the jobs gathered so far, so an empty result ends the search
        /// in CheckResults.
        /// </summary>
        public override List<Job> GetJobsList(int increment)
        {
            List<Job> jobsList = new List<Job>();

            string htmlDoc = string.Empty;
            ArrayList arRows = null;
            Hashtable ht = null;
            try
            {
                foreach (Domain domain in Filter.Domains)
                {
                    foreach (SiteDomain siteDomain in domain.SiteDomains)
                    {
                        if (siteDomain.SiteId == SiteId.Hipo)
                        {
                            foreach (SiteLocation siteLocation in Filter.Location.SiteLocations)
                            {
                                if (siteLocation.SiteId == SiteId.Hipo)
                                {
                                    // Only the first page posts the search form. Later pages are
                                    // fetched with a GET, which uses the cookies saved by that
                                    // post.
                                    if (increment == this.StartPageNo)
                                    {
                                        string postData = this.GetPostData(domain, siteDomain, siteLocation);
                                        htmlDoc = this.GetHTMLDocument(SiteUrl + "/locuri-de-munca/CautareAvansata", postData);
                                    }
                                    else
                                    {
                                        this.UrlToParse = SiteUrl + "/index.php/jobscrez/" + increment.ToString();
                                        htmlDoc = this.GetHTMLDocument();
                                    }

                                    string sHTML = string.Empty;
                                    // Splits the page on "<table" without regard to case. Index 4
                                    // is the text after the fourth table opening. A page with
                                    // fewer tables throws here, and the outer catch returns the
                                    // jobs gathered so far.
                                    string[] arStrTable = System.Text.RegularExpressions.Regex.Split(htmlDoc, "<table", RegexOptions.IgnoreCase);

                                    try
                                    {
                                        sHTML = arStrTable[4];
                                        sHTML = sHTML.Replace("&#350;", "S"); // S CEDILLA
                                        sHTML = sHTML.Replace("&#351;", "s"); // s CEDILLA
                                        sHTML = sHTML.Replace("&#354;", "T"); // T CEDILLA
                                        sHTML = sHTML.Replace("&#355;", "t"); // t CEDILLA
                                        sHTML = sHTML.Replace("&#258;", "A"); // A BREVE
                                        sHTML = sHTML.Replace("&#259;", "a"); // a BREVE
                                        sHTML = sHTML.Replace("&#539;", "t"); // small letter with comma below(but above on capital letters) = t CEDILLA
                                    }
                                    catch (Exception ex)
                                    {
                                        throw ex;
                                    }

                                    // Drops everything before the first "</tr>", so the first
                                    // row's cells are gone. ParseHtmlTable, called with an empty
                                    // marker, then starts at the next "<td".
                                    if (sHTML.IndexOf("</tr>") > 0)
                                        sHTML = sHTML.Remove(0, sHTML.IndexOf("</tr>"));

                                    // ParseHtmlTable keeps at most RowsPerPage rows. Each kept row
                                    // has exactly four cells, read below as title, company,
                                    // location and date.
                                    arRows = this.ParseHtmlTable(sHTML, "", Globals.Sites[(int)SiteId.Hipo].RowsPerPage);
                                    if (arRows != null && arRows.Count != 0)
                                    {
                                        // Link pairs are keyed 0, 1, 2 and so on, and are read by
                                        // the row's index. If a row has no pair under its index,
                                        // ht[i] is null and the job gets empty URLs.
                                        ht = GetUrls(sHTML);

                                        // If no links were found on the page, none of its rows are
                                        // added.
                                        if (ht.Count > 0)
                                        {
                                            for (int i = 0; i < arRows.Count; i++)
                                            {
                                                string title = ((ArrayList)arRows[i])[0].ToString().Trim();
                                                title = title.Replace("[..]", string.Empty);
                                                string[] jobTypeToRemove = { " full-time ", " part-time ", " project-based ", " practica ", " temporar ", " proiect special " };
                                                // When Globals.MinimIndexOf returns a position past
                                                // 0 for these space-wrapped job-type words, Remove
                                                // cuts the title there, dropping the word and all
                                                // text after it.
                                                int jobTypeIndex = Globals.MinimIndexOf(title, jobTypeToRemove);
                                                if (jobTypeIndex > 0)
                                                    title = title.Remove(jobTypeIndex);
                                                title = title.Trim();

                                                string company = ((ArrayList)arRows[i])[1].ToString().Trim();
                                                // An empty company or location is stored as
                                                // "Neafisata".
                                                company = (company != string.Empty) ? company : "Neafisata";
                                                string location = ((ArrayList)arRows[i])[2].ToString().Trim();
                                                location = (location != string.Empty) ? location : "Neafisata";
                                                string addedOnDate = ((ArrayList)arRows[i])[3].ToString().Trim();

                                                // Rows without a date are skipped.
                                                if (addedOnDate != string.Empty)
                                                {
                                                    string jobUrl = string.Empty, companyUrl = string.Empty;

                                                    if (ht[i] != null)
                                                    {
                                                        // The captured paths already begin with
                                                        // "/locuri_de_munca" or "/vizualizareFirma", and
                                                        // this prefix is put in front of them.
                                                        jobUrl = SiteUrl + "/locuri-de-munca" + ((ArrayList)ht[i])[0].ToString();
                                                        companyUrl = SiteUrl + "/locuri-de-munca" + ((ArrayList)ht[i])[1].ToString();
                                                    }

                                                    jobsList.Add(new Job(title, company, location, addedOnDate, jobUrl, companyUrl, Globals.Sites[(int)SiteId.Hipo].Name,
                                                        JobApplied.No.ToString(), string.Empty));
                                                }
                                            }
                                        }
                                    }

                                    // Paging fetches one URL that ignores the loop variables, so a
                                    // later page returns after the first Hipo pair instead of
                                    // fetching the same page again.
                                    if (increment != this.StartPageNo)
                                        return jobsList;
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
        /// Collects (job link, company link) pairs in row order, keyed 0, 1, 2 and so on. Each link
        /// runs from a "/locuri_de_munca" or "/vizualizareFirma" match to the next double quote.
        /// Scanning stops when no "&lt;td" is left, or when no quote follows a link.
        /// </summary>
        public override Hashtable GetUrls(string text)
        {
            Hashtable ht = new Hashtable();
            ArrayList arRow = null;
            int indexHttp = 0, indexCompanyLink = 0, key = 0;
            string[] patternsToRemove = { "/locuri_de_munca", "/vizualizareFirma" };

            try
            {
                while (indexHttp >= 0)
                {
                    // Ends the scan when no cell is left. The loop condition ends it when
                    // MinimIndexOf returns a negative index.
                    if (text.IndexOf("<td") < 0)
                        break;

                    text = text.Remove(0, text.IndexOf("<td"));
                    indexHttp = Globals.MinimIndexOf(text, patternsToRemove);
                    if (indexHttp > 0)
                    {
                        text = text.Remove(0, indexHttp);
                        arRow = new ArrayList();

                        // Both a missing quote (-1) and a quote at position 0 stop the scan, since
                        // either would leave no link text.
                        if (text.IndexOf("\"") <= 0)
                            break;

                        // The job link runs from the matched pattern up to, but not including, the
                        // first double quote.
                        arRow.Add(text.Substring(0, text.IndexOf("\"")));

                        text = text.Remove(0, text.IndexOf("<td"));
                        // The company link is searched from the next cell. The pair is stored only
                        // when both links are found, and key grows only then.
                        indexCompanyLink = Globals.MinimIndexOf(text, patternsToRemove);
                        if (indexCompanyLink > 0)
                        {
                            text = text.Remove(0, indexCompanyLink);
                            arRow.Add(text.Substring(0, text.IndexOf("\"")));

                            ht.Add(key, arRow);
                            key++;

                            // Skips ahead to the next row, so the next pass starts on the
                            // following job.
                            if (text.IndexOf("<tr") > 0)
                                text = text.Remove(0, text.IndexOf("<tr"));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return ht;
        }

        public override void GetDataFilters(ref List<Location> locations, ref List<Domain> domains)
        {
            try
            {
                // The SiteAvailable getter fetches SiteUrl and sets UrlToParse to it. That is why
                // UrlToParse is set below, after this check.
                if (!this.SiteAvailable)
                    return;

                this.UrlToParse = SiteUrl + "/locuri-de-munca/CautareAvansata";
                string html = this.GetHTMLDocument();

                // The same page is read for both selects, so only one request is made.
                GetSiteDomains(ref domains, html);
                GetSiteLocations(ref locations, html);
            }
            catch (Exception ex)
            {
                this.SiteAvailable = false;
                throw ex;
            }
        }

        private void GetSiteDomains(ref List<Domain> domains, string html)
        {
            string html1 = string.Empty;

            // Both lookups work on text that starts at the select's name attribute. Without that
            // select, no domains are added.
            int i = html.IndexOf("name=\"controls[select][domeniu][value]\"");
            if (i == -1)
                return;

            html1 = html.Remove(0, i);
            // Cuts the text at the first "</select>", so only this select's options are scanned.
            html1 = html1.Remove(html1.IndexOf("</select>"), html1.Length - html1.IndexOf("</select>"));

            i = html1.IndexOf("value=");
            while (i >= 0)
            {
                // The +7 removes "value=" and the quote character after it. For
                // `value="12">IT</option>`, the text left is `12">IT</option>`, so value is "12"
                // and name is "IT".
                html1 = html1.Remove(0, html1.IndexOf("value=") + 7);
                string value = html1.Substring(0, html1.IndexOf("\""));
                value = value.Replace("\"", "");
                value = value.Replace("'", "");

                string name = html1.Substring(html1.IndexOf(">") + 1, html1.IndexOf("</option>") - html1.IndexOf(">") - 1);

                // The +8 leaves the last '>' of "</option>" in place, and the next search for
                // "value=" passes over it.
                html1 = html1.Remove(0, html1.IndexOf("</option>") + 8);

                this.AddNewDomain(ref domains, value.Trim(), name.Trim());
                // Counts every option read, including those with empty names that AddNewDomain
                // ignores.
                Globals.iDomain++;

                i = html1.IndexOf("value=");
            }

            return;
        }

        /// <summary>
        /// Reads the city select with the same scan as GetSiteDomains, and passes each option to
        /// AddNewLocation.
        /// </summary>
        private void GetSiteLocations(ref List<Location> locations, string html)
        {
            string html1 = string.Empty;

            int i = html.IndexOf("name=\"controls[select][oras][value]\"");
            if (i == -1)
                return;

            html1 = html.Remove(0, i);
            html1 = html1.Remove(html1.IndexOf("</select>"), html1.Length - html1.IndexOf("</select>"));

            i = html1.IndexOf("value=");
            while (i >= 0)
            {
                html1 = html1.Remove(0, html1.IndexOf("value=") + 7);
                string value = html1.Substring(0, html1.IndexOf("\""));
                value = value.Replace("\"", "");
                value = value.Replace("'", "");

                string name = html1.Substring(html1.IndexOf(">") + 1, html1.IndexOf("</option>") - html1.IndexOf(">") - 1);

                html1 = html1.Remove(0, html1.IndexOf("</option>") + 8);

                this.AddNewLocation(ref locations, value.Trim(), name.Trim());
                Globals.iLocation++;

                i = html1.IndexOf("value=");
            }

            return;
        }

        #endregion
    }
}
