/*
 * Scrapes job listings from the Wowjob site and reads its domain and city filter lists.
 * GetJobsList builds a query-string search URL for every Wowjob domain and location pair in the
 * shared Filter, downloads each page and hands it to ParseDocument. ParseDocument walks the
 * jobtitle blocks in order and turns each into a Job. GetDataFilters downloads the main page once
 * and reads the domain and city select lists from it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using JobsFinder.BusinessEntities;
using JobsFinder.Utilities;

namespace JobsFinder
{
    class wowjobParser: SiteParser
    {
        public wowjobParser(string siteUrl)
        {
            SiteUrl = siteUrl;
            Encoding = Encoding.GetEncoding("utf-8");
            SiteId = SiteId.Wowjob;
        }

        private wowjobParser() { }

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
        /// Adds one parameter per non-empty value, with the page always last. For keyword "c# dev",
        /// city id 5 and nothing else set, the keyword becomes c%23+dev and the URL is
        /// SiteUrl/cautare_job.php?q=c%23+dev&amp;oras=5&amp;page=1.
        /// </summary>
        private string GetURLToParse(int increment, Domain domain, SiteDomain siteDomain, SiteLocation siteLocation)
        {
            string sParams = string.Empty;
            string sKeyWord = Filter.Keyword;
            // "%" is encoded first, so the escapes below stay as they are; "&" and "=" would start
            // another parameter. "+" is encoded before spaces are turned into "+", so a literal
            // plus in the keyword is not read back as a space.
            sKeyWord = sKeyWord.Replace("%", "%25");
            sKeyWord = sKeyWord.Replace("&", "%26");
            sKeyWord = sKeyWord.Replace("=", "%3D");
            sKeyWord = sKeyWord.Replace("+", "%2B");
            sKeyWord = sKeyWord.Replace(" ", "+");
            sKeyWord = sKeyWord.Replace("#", "%23");

            if (!String.IsNullOrEmpty(sKeyWord))
                sParams += "q=" + sKeyWord.Trim();
            if (!String.IsNullOrEmpty(siteLocation.Id))
                sParams += "&oras=" + siteLocation.Id;
            if (!String.IsNullOrEmpty(siteDomain.Id))
                sParams += "&domeniu_activitate=" + siteDomain.Id;
            // Job type, career level and interval ids come from the Wowjob slot of each filter's
            // per-site list.
            string sJobType = Filter.JobType.SiteJobTypes[(int)SiteId.Wowjob].Id;
            if (sJobType != string.Empty)
                sParams += "&tip_job=" + sJobType;
            string sCareerLevel = Filter.CareerLevel.SiteCareerLevels[(int)SiteId.Wowjob].Id;
            if (sCareerLevel != string.Empty)
                sParams += "&nivel_cariera=" + sCareerLevel;
            string sZile = Filter.SearchInterval.SiteSearchIntervals[(int)SiteId.Wowjob].Id;
            if (sZile != string.Empty)
                sParams += "&data_introducere=" + sZile;
            sParams += "&page=" + increment.ToString();
            return SiteUrl + "/cautare_job.php?" + sParams;
        }

        /// <summary>
        /// A failure ends the scan and returns the jobs from pages already parsed. The failing page
        /// adds nothing, since ParseDocument rethrows instead of returning its partial rows.
        /// </summary>
        public override List<Job> GetJobsList(int increment)
        {
            List<Job> jobsList = new List<Job>();
            string sDocument = string.Empty;
            try
            {
                foreach (Domain domain in Filter.Domains)
                {
                    foreach (SiteDomain siteDomain in domain.SiteDomains)
                    {
                        if (siteDomain.SiteId != SiteId.Wowjob)
                            continue;
                        foreach (SiteLocation siteLocation in Filter.Location.SiteLocations)
                        {
                            if (siteLocation.SiteId != SiteId.Wowjob)
                                continue;
                            UrlToParse = GetURLToParse(increment, domain, siteDomain, siteLocation);
                            sDocument = GetHTMLDocument();
                            jobsList.AddRange(ParseDocument(sDocument));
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
        /// Consumes document from the front, one jobtitle block per pass. Each job gets city
        /// Neafisata, today's date, and the company or CONFIDENTIAL.
        /// </summary>
        private List<Job> ParseDocument(string document)
        {
            List<Job> result = new List<Job>();
            try
            {
                int index = document.IndexOf("<div class=\"jobtitle");
                while (index >= 0)
                {
                    //find job link and title
                    string sFind = "<div class=\"jobtitle";
                    // Each Remove keeps the text just past a marker, and the +1 skips the quote
                    // after jobtitle and after href=. From <div class="jobtitle"><a
                    // href="job.php?id=7">Dev</a> this yields link SiteUrl/job.php?id=7 and title
                    // Dev.
                    document = document.Remove(0, document.IndexOf(sFind) + sFind.Length + 1);
                    sFind = "href=";
                    document = document.Remove(0, document.IndexOf(sFind) + sFind.Length + 1);
                    string sJobUrl = SiteUrl + "/" + document.Substring(0, document.IndexOf("\""));
                    sFind = ">";
                    document = document.Remove(0, document.IndexOf(sFind) + sFind.Length);
                    string sJobTitle = document.Substring(0, document.IndexOf("<"));
                    string sOras = string.Empty;
                    sOras = sOras != string.Empty ? sOras : "Neafisata";
                    string sFirm = string.Empty;
                    string sDateGen = DateTime.Now.ToString("dd.MM.yyyy");
                    string[] stopTags = { "<span class=\"company", "<span class=\"green_bold_big" };
                    // The company tag is the earlier of the two span classes, and the name is read
                    // from after that tag's > up to the next <.
                    int iCutStop = Globals.MinimIndexOf(document, stopTags);
                    // The company tag is taken only when it lies before the next job block.
                    index = document.IndexOf("<div class=\"jobtitle");
                    if (iCutStop >= 0 && (iCutStop < index || index < 0))
                    {
                        document = document.Remove(0, iCutStop);
                        document = document.Remove(0, document.IndexOf(">") + 1);
                        sFirm = document.Substring(0, document.IndexOf("<"));
                    }
                    sFirm = sFirm != string.Empty ? sFirm : "CONFIDENTIAL";
                    result.Add(new Job(sJobTitle, sFirm, sOras, sDateGen, sJobUrl, string.Empty, Globals.Sites[(int)SiteId.Wowjob].Name, JobApplied.No.ToString(), string.Empty));
                    // Searched again because removing the company part shifted every position.
                    index = document.IndexOf("<div class=\"jobtitle");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }       

        /// <summary>
        /// Skipped when the site is already marked unavailable; any failure marks it unavailable
        /// and is rethrown.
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
        /// Reads the options of the select with the single-quoted name domeniu_activitate, up to
        /// the first &lt;/select&gt;. Unlike the MyJob scan, each value ends at the first space,
        /// not at &gt;, before quotes are removed; the name is the text between &gt; and
        /// &lt;/option&gt;. Globals.iDomain counts each option added.
        /// </summary>
        private void GetSiteDomains(ref List<Domain> domains, string html)
        {
            string domeniu = string.Empty;
            //clear html from useless tags
            int indx = html.IndexOf("name='domeniu_activitate'");            
            if (indx == -1)
                return;
            domeniu = html.Remove(0, indx);
            domeniu = domeniu.Remove(domeniu.IndexOf("</select>"), domeniu.Length - domeniu.IndexOf("</select>"));
            indx = domeniu.IndexOf("<option value=");
            while (indx >= 0)
            {
                domeniu = domeniu.Remove(0, domeniu.IndexOf("<option value=") + 14);
                string sVal = domeniu.Substring(0, domeniu.IndexOf(" "));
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
        /// Same option scan for the select named oras, counting in Globals.iLocation; no extra
        /// entry is appended after the list.
        /// </summary>
        private void GetSiteLocations(ref List<Location> locations, string html)
        {
            string oras = string.Empty;
            //clear html from useless tags
            int indx = html.IndexOf("name=\"oras\"");
            if (indx == -1)
                return;
            oras = html.Remove(0, indx);
            oras = oras.Remove(oras.IndexOf("</select>"), oras.Length - oras.IndexOf("</select>"));
            indx = oras.IndexOf("<option value=");
            while (indx >= 0)
            {
                oras = oras.Remove(0, oras.IndexOf("<option value=") + 14);
                string sVal = oras.Substring(0, oras.IndexOf(" "));
                sVal = sVal.Replace("\"", "");
                sVal = sVal.Replace("'", "");
                string sName = oras.Substring(oras.IndexOf(">") + 1, oras.IndexOf("</option>") - oras.IndexOf(">") - 1);
                oras = oras.Remove(0, oras.IndexOf("</option>") + 8);
                AddNewLocation(ref locations, sVal.Trim(), sName.Trim());
                Globals.iLocation++;
                indx = oras.IndexOf("<option value=");
            }
        }
    }
}
