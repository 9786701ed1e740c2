using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.IO;
using System.ComponentModel;

using JobsFinder.BusinessEntities;
using JobsFinder.Controls;

namespace JobsFinder
{
    /// <summary>
    /// Base for the per-site parsers. Subclasses supply GetJobsList, GetUrls, GetDataFilters,
    /// StartPageNo and Encoding. This class runs the paging loop on a BackgroundWorker and raises
    /// UpdateData once for each new page.
    /// </summary>
    internal abstract class SiteParser
    {
        #region Fields

        public System.Collections.Generic.List<Job> newJobsList;
        private bool done;
        private JobsFilter filter;
        private bool siteAvailable, running;
        private string siteUrl = string.Empty; // url used to check site is available
        private string siteUrl1 = string.Empty; // used to check site is available: some sites are using http://www or http://
        private string urlToParse = string.Empty; // url used to obtain html data

        private UpdateDataHandler updateData;
        private BackgroundWorker bwSearchJobs;
        private SiteId siteid;
        private CookieContainer CookieContainer;
        private int checkNo, maxCheckTimes = 10;

        #endregion

        #region Properties

        public event UpdateDataHandler UpdateData
        {
            // this is same to: button.DoSomething += ...;
            add { updateData += value; }
            // this is same to: button.DoSomething -= ...;
            remove { updateData -= value; }
        }

        public SiteId SiteId
        {
            get { return siteid; }
            set { siteid = value; }
        }

        /// <summary>
        /// Reading this sends a GET to SiteUrl, overwrites UrlToParse and can throw. An empty reply
        /// leaves the earlier value.
        /// </summary>
        public bool SiteAvailable
        {
            get
            {
                this.CheckSiteAvailable();
                return siteAvailable;
            }
            set { siteAvailable = value; }
        }

        public bool Running
        {
            get { return running; }
            set { running = value; }
        }

        public JobsFilter Filter
        {
            get { return filter; }
            set { filter = value; }
        }

        public string SiteUrl
        {
            get { return siteUrl; }
            set { siteUrl = value; }
        }

        public string SiteUrl1
        {
            get { return siteUrl1; }
            set { siteUrl1 = value; }
        }

        public bool Done
        {
            get { return done; }
            set { done = value; }
        }

        /// <summary>
        /// The base value is 0. Subclasses override it to set where paging starts.
        /// </summary>
        public virtual int StartPageNo
        {
            get { return default(int); }
            set { }
        }

        /// <summary>
        /// GetHTMLDocument decodes with this, and the POST overload encodes with it. The base
        /// returns null, so every subclass overrides it.
        /// </summary>
        public virtual Encoding Encoding
        {
            get { return default(Encoding); }
            set { }
        }

        public virtual string UrlToParse
        {
            get { return urlToParse; }
            set { urlToParse = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// DoWork runs Search on a worker thread, so UpdateData handlers are called on that thread,
        /// not the UI thread.
        /// </summary>
        public SiteParser()
        {
            bwSearchJobs = new BackgroundWorker();
            bwSearchJobs.WorkerReportsProgress = true;
            bwSearchJobs.WorkerSupportsCancellation = true;
            bwSearchJobs.DoWork += new DoWorkEventHandler(bwSearchJobs_DoWork);
            bwSearchJobs.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwSearchJobs_RunWorkerCompleted);
        }

        private void bwSearchJobs_DoWork(object sender, DoWorkEventArgs e)
        {
            if (bwSearchJobs.CancellationPending)
            {
                e.Cancel = true;
                return;
            }

            Search();
        }

        /// <summary>
        /// Runs when the loop ends, is cancelled or throws, and leaves Done true in every case.
        /// </summary>
        private void bwSearchJobs_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Running = false;
            Done = true;
        }

        /// <summary>
        /// Fetches pages from StartPageNo onward until CheckResults reports the end. The page that
        /// ends the search is not reported, but newJobsList still holds it afterwards.
        /// </summary>
        protected void SearchJobs(int StartPageNo)
        {
            int pageNo = StartPageNo;
            List<Job> checkList = new List<Job>();
            newJobsList = null;

            checkNo = 0;
            try
            {
                do
                {
                    newJobsList = GetJobsList(pageNo);

                    // Stop may set Done from another thread while a page is loading. Checking here
                    // keeps that page from being reported.
                    if (!Done)
                    {
                        // check the current results with the previous ones, if any
                        Done = CheckResults(ref checkList, newJobsList);
                    }

                    // fire an event if the current page has any
                    if (!Done)
                    {
                        // fire an event
                        UpdateDataEventArgs e = new UpdateDataEventArgs(newJobsList);
                        OnUpdateData(e);
                    }

                    pageNo++;
                }
                while (!Done);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns true to end the search in two cases: an empty first page, or a page that is
        /// empty or equal to the last differing page, except for SiteId.Jobs. checkList is replaced
        /// by each differing page, so the next comparison uses that page.
        /// </summary>
        private bool CheckResults(ref List<Job> checkList, List<Job> newJobsList)
        {
            int jobsCount = newJobsList.Count; // number of jobs on current page

            if (checkList.Count == 0) // previous results saving, If No previous results
            {
                if (newJobsList.Count > 0)
                {
                    // from 2.0 version, If No Jobs on page, Reason: ParsingDone. Prevent waiting for 10 crashes.
                    checkList = newJobsList;
                    if (checkNo > 0)
                    {
                        checkNo = 0;
                    }
                }
                else
                {
                    return true;
                }
            }
            else if ((jobsCount > 0) && (Globals.CompareJobLists(checkList, newJobsList) != 0)) // if current Results is different than previous results
            {
                checkList = newJobsList;
                if (checkNo > 0)
                {
                    checkNo = 0;
                }
            }
            else if (SiteId == SiteId.Jobs) // jobs.ro does not keep job slots on multiple pages and "NextPage" Button is Visible All the Time.
            {
                if (checkNo == maxCheckTimes)
                {
                    return true;
                }
                else
                {
                    checkNo++;
                }
            }
            else
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Called with the page number. CheckResults reads Count on the result, so overrides return
        /// a list, empty when nothing is found.
        /// </summary>
        public virtual List<Job> GetJobsList(int increment)
        {
            return default(List<Job>);
        }

        public virtual Hashtable GetUrls(string text)
        {
            return default(Hashtable);
        }

        public void StartSearchJobs()
        {
            this.Done = false;
            this.Running = true;
            // While a search is still running, no new one starts. The flags are reset, and the
            // running loop keeps its current page number.
            if (!bwSearchJobs.IsBusy)
            {
                bwSearchJobs.RunWorkerAsync();
            }
        }

        /// <summary>
        /// The worker checks CancellationPending only before Search starts. A running loop ends
        /// through Done, after its current page request returns.
        /// </summary>
        public void Stop()
        {
            bwSearchJobs.CancelAsync();

            this.Running = false;
            this.Done = true;
        }

        private void Search()
        {
            SearchJobs(this.StartPageNo);
        }

        /// <summary>
        /// Sends a GET to UrlToParse, with the cookies from the last POST if one was made.
        /// </summary>
        public string GetHTMLDocument()
        {
            string htmlDoc = string.Empty;
            StringBuilder sb = new StringBuilder();
            byte[] buf = new byte[8192];

            try
            {
                // create the http web request
                HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create(this.UrlToParse);
                //set cookie container into the request headers
                if(this.CookieContainer != null)
                    req.CookieContainer = this.CookieContainer;
                //set the webproxy to cicumvent the firewall
                req.Proxy = WebRequest.DefaultWebProxy;
                req.Proxy.Credentials = CredentialCache.DefaultCredentials;

                //set the HTTP method
                req.Method = "GET";
                //set the user agent
                req.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; .NET CLR 1.1.4322)";
                //disable the keep-alive property
                req.KeepAlive = false;
                //send the request to the server and retrieve the
                //WebResponse object 
                var response = (HttpWebResponse)req.GetResponse();

                // Each 8192-byte chunk is decoded on its own. With a single-byte encoding such as
                // iso-8859-1, no character is split between chunks.
                Stream resStream = response.GetResponseStream();
                string tempString = null;
                int count = 0;
                do
                {
                    // fill the buffer with data
                    count = resStream.Read(buf, 0, buf.Length);

                    // make sure we read some data
                    if (count != 0)
                    {
                        // translate from bytes to text
                        tempString = this.Encoding.GetString(buf, 0, count);

                        // continue building the string
                        sb.Append(tempString);
                    }
                }
                while (count > 0); // any more data to read?

                //close the response (this also closes the response stream)
                response.Close();

                htmlDoc = sb.ToString();
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

            return htmlDoc;
        }

        /// <summary>
        /// Sends postData to urlToParse as a form POST, then keeps only the cookies from this
        /// response. Later GET calls send those cookies.
        /// </summary>
        public string GetHTMLDocument(string urlToParse, string postData)
        {
            string htmlDoc = string.Empty;

            try
            {
                // giving a get method an Url.
                HttpWebRequest rq = (HttpWebRequest)WebRequest.Create(urlToParse);

                if (this.CookieContainer == null)
                {
                    this.CookieContainer = new CookieContainer();
                }
                rq.CookieContainer = this.CookieContainer;
                rq.Proxy = WebRequest.DefaultWebProxy;
                rq.Proxy.Credentials = CredentialCache.DefaultCredentials;
                rq.Method = "POST";
                rq.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; .NET CLR 1.1.4322)";
                rq.ContentType = "application/x-www-form-urlencoded";

                // for posting data 
                byte[] data = Encoding.GetBytes(postData);
                // ContentLength must be the encoded byte count, not postData.Length.
                rq.ContentLength = data.Length;
                //insert the post/request parameters
                Stream resStreamWrite = rq.GetRequestStream();
                resStreamWrite.Write(data, 0, data.Length);
                resStreamWrite.Close();

                // for reading response.
                HttpWebResponse wr = (HttpWebResponse)rq.GetResponse();

                // save cookies.
                this.CookieContainer = new CookieContainer();
                // A new container drops the cookies from earlier requests, so only those set by
                // this response remain.
                foreach (Cookie cookie in wr.Cookies)
                {
                    this.CookieContainer.Add(cookie);
                }

                StreamReader sr = new StreamReader(wr.GetResponseStream(), this.Encoding);
                string allUrlContents = sr.ReadToEnd();
                sr.Close();
                wr.Close();
                htmlDoc = allUrlContents;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

            return htmlDoc;
        }

        /// <summary>
        /// Reads up to TotalNoOfDesiredRows rows, starting at the first "&lt;TD" after
        /// sRelatively_Unique (or after the start, when it is empty) and ending at the next
        /// "&lt;/TABLE". Returns null when the marker or a "&lt;TD" is missing. Otherwise it
        /// returns only rows that end with exactly four cells and do not start with the header text
        /// "Titlu Job".
        /// </summary>
        public ArrayList ParseHtmlTable(string sHtml, string sRelatively_Unique, int TotalNoOfDesiredRows)
        {
            ArrayList arDesiredRows = new ArrayList();
            int nCurrentRow = 0;

            try
            {
                string sHTML = sHtml;
                int nPointerStarting = 0;
                int nColNo = 0;
                int nCellNo = 0;
                int nTotalCells = 0;
                // Starts at -1, so the first "<TD" makes it 0. A row is flushed when the count
                // reaches a multiple of nColNo, that is, when the first cell of the next row
                // opens.
                long nTotalTDs = -1;
                bool bWithinTagBraces = false;

                sHTML = sHTML.Trim();
                if (sRelatively_Unique.Length > 0)
                {
                    nPointerStarting = sHTML.IndexOf(sRelatively_Unique);
                }

                if (nPointerStarting < 0)
                {
                    return null;
                }

                nPointerStarting = sHTML.ToUpper().IndexOf("<TD", nPointerStarting);
                if (nPointerStarting < 0)
                {
                    return null;
                }

                // Counts columns as the "<TD" tags before the first "</TR". Example:
                // "<TD>a</TD><TD>b</TD><TD>c</TD></TR><TD>..." gives nColNo = 3. The loop stops
                // when the next "<TD" lies past "</TR", or when none is left and i goes from -1 to
                // 0.
                for (int i = nPointerStarting + 1; i < sHTML.ToUpper().IndexOf("</TR", nPointerStarting + 1) && i > 0; i++)
                {
                    nColNo = nColNo + 1;
                    i = sHTML.ToUpper().IndexOf("<TD", i + 1);
                }

                int nPointerEnding = sHTML.ToUpper().IndexOf("</TABLE", nPointerStarting);
                ArrayList arRow = new ArrayList(); // This ArrayList Holds All Values of a single Row

                // Below 'for loop' generate a dummy array of 'N' elements where 'N' is No. of Columns in Table
                for (int i = 0; i < nColNo; i++)
                {
                    arRow.Add("");
                }

                // From the Starting <td i.e. nPointerStarting to the Ending i.e. nPointerEnding, following loop
                // does processing.
                for (; nPointerStarting < nPointerEnding && nCurrentRow < TotalNoOfDesiredRows; nPointerStarting++)
                {
                    //at each character be it a element(<) or atribite it does it processing
                    if (sHTML[nPointerStarting] == '<')
                    {
                        bWithinTagBraces = true;
                        // Only an opening "<TD" in either case moves to the next cell. "</TD" and
                        // other tags just stop text capture until the next '>'.
                        if (sHTML[nPointerStarting + 1].ToString().ToUpper() == "T")
                        {
                            if (sHTML[nPointerStarting + 2].ToString().ToUpper() == "D")
                            {
                                nPointerStarting = nPointerStarting + 2;
                                nTotalTDs = nTotalTDs + 1;

                                for (int x = 0; x < nColNo; x++)
                                {
                                    // Every cell is trimmed at each "<TD", so a space added at '>'
                                    // survives only between words.
                                    arRow[x] = arRow[x].ToString().Trim();
                                }

                                // With nColNo = 5, TDs 0 to 4 fill the row and TD 5 flushes it.
                                // nTotalCells then becomes 0, so the text after it lands in cell 0
                                // of the fresh row.
                                if (nTotalTDs != 0 && (nTotalTDs % nColNo) == 0)
                                {
                                    // HTML starts off with "<TR><TD></TD ..." which gets into a collection as an empty string: ""
                                    // below snippet of code was added to remove "" empty string from 1st index
                                    if (arRow[0].ToString() == "")
                                        arRow.RemoveAt(0);

                                    // this is here because jobs.ro is using '-' to separate the date into year.month.day
                                    // we need to change '-' into '.' so that our parser will read 'Added date' properly
                                    if (arRow.Count > 3 && arRow[3].ToString() != "")
                                        arRow[3] = arRow[3].ToString().Replace("-", ".");

                                    for (int i = 0; i < arRow.Count; i++)
                                    {
                                        // Removing "amp;" turns "&amp;" into "&". Removing "..."
                                        // clears the marks left on shortened texts.
                                        arRow[i] = arRow[i].ToString().Replace("amp;", "");
                                        arRow[i] = arRow[i].ToString().Replace("...", "");
                                        arRow[i] = arRow[i].ToString().Trim();
                                    }

                                    if (arRow.Count > 4)
                                    {
                                        if (this is MyJobParser)
                                            arRow.RemoveRange(4, arRow.Count - 4);
                                        else if (this is eJobsParser)
                                        {
                                            // Removing index 0 shifts the rest down, so index 3 is
                                            // the original fifth cell: [a,b,c,d,e,f] becomes
                                            // [b,c,d,f]. Only a six-cell row ends up with the four
                                            // cells that are kept.
                                            arRow.RemoveAt(0);
                                            arRow.RemoveAt(3);
                                        }
                                    }

                                    if (arRow.Count == 4 && arRow[0].ToString() != "Titlu Job")
                                        arDesiredRows.Add(arRow); // Add row(which is an array) to ArrayList of desired rows

                                    arRow = new ArrayList();
                                    for (int i = 0; i < nColNo; i++)
                                    {
                                        arRow.Add(""); // Create a new ArrayList and add "N" no of blank columns.
                                    }

                                    // Rows dropped for their width or for being the header still
                                    // count toward TotalNoOfDesiredRows.
                                    nCurrentRow = nCurrentRow + 1;
                                }

                                nTotalCells = Convert.ToInt32(nTotalTDs % nColNo); // set current cell no
                            }
                        }
                    }
                    else if (sHTML[nPointerStarting] == '>')
                    {
                        bWithinTagBraces = false;
                        // A space added at each '>' keeps text from separate tags in one cell
                        // apart as words.
                        if (arRow[nTotalCells].ToString().Trim() != "") // Fix for: if the Value of the cell(current) is already assigned then add space to this cells value.
                        {
                            // this is to separate " eu sunt " from " eu   \r\n      sunt  "
                            arRow[nTotalCells] = arRow[nTotalCells] + " ";
                        }
                    }
                    // this is to retain substring between '>' and '<'
                    if (!bWithinTagBraces && sHTML[nPointerStarting] != '>' && sHTML[nPointerStarting] != '\t' && sHTML[nPointerStarting] != '\r' && sHTML[nPointerStarting] != '\n')
                    {
                        arRow[nTotalCells] = arRow[nTotalCells].ToString() + sHTML[nPointerStarting];
                    }
                }

                // LAST Row is Not Added in the loop in case if Arrays has been filled with desired TotalNoOfDesiredRows, So just to ensure the loop
                // we will add it at out of loop.				

                if (arRow.Count > 0 && nCurrentRow < TotalNoOfDesiredRows)
                {
                    // HTML starts off with "<TR><TD></TD ..." which gets into a collection as an empty string: ""
                    // below snippet of code was added to remove "" empty string from 1st index
                    if (arRow[0].ToString() == "")
                        arRow.RemoveAt(0);

                    // this is here because jobs.ro is using '-' to separate the date into year.month.day
                    // we need to change '-' into '.' so that our parser will read 'Added date' properly
                    if (arRow.Count > 3 && arRow[3].ToString() != "")
                        arRow[3] = arRow[3].ToString().Replace("-", ".");

                    for (int i = 0; i < arRow.Count; i++)
                    {
                        arRow[i] = arRow[i].ToString().Replace("amp;", "");
                        arRow[i] = arRow[i].ToString().Replace("...", "");
                        arRow[i] = arRow[i].ToString().Trim();
                    }

                    if (arRow.Count > 4)
                    {
                        if (this is MyJobParser)
                            arRow.RemoveRange(4, arRow.Count - 4);
                        else if (this is eJobsParser)
                        {
                            arRow.RemoveAt(0);
                            arRow.RemoveAt(3);
                        }
                    }


                    if (arRow.Count == 4 && arRow[0].ToString() != "Titlu Job")
                        arDesiredRows.Add(arRow); // Add row(which is an array) to ArrayList of desired rows

                    nCurrentRow = nCurrentRow + 1;
                }
                // END OF ARRAY.ADD(ROW)
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return arDesiredRows;
        }

        // fire an event
        protected virtual void OnUpdateData(UpdateDataEventArgs e)
        {
            if (updateData != null)
            {
                updateData(this, e);
            }
        }

        /// <summary>
        /// Overwrites UrlToParse with SiteUrl, so callers set UrlToParse after the check. A failure
        /// marks the site unavailable and rethrows.
        /// </summary>
        protected void CheckSiteAvailable()
        {
            try
            {
                this.UrlToParse = this.SiteUrl;

                string htmlDoc = GetHTMLDocument();

                if (htmlDoc != String.Empty)
                {
                    this.SiteAvailable = true;
                }
            }
            catch (Exception ex)
            {
                this.SiteAvailable = false;
                throw ex;
            }
        }

        public virtual void GetDataFilters(ref List<Location> locations, ref List<Domain> domains) { }

        /// <summary>
        /// Attaches the site's domain to every shared domain whose generic mappings match the name,
        /// at most once per domain. A name matching none goes to the domain named "Altele", which
        /// the list must contain. Empty names are ignored.
        /// </summary>
        protected virtual void AddNewDomain(ref List<Domain> domains, string domainId, string domainName)
        {
            if (String.IsNullOrEmpty(domainName))
                return;

            bool found = false;

            foreach (Domain domain in domains)
            {
                GenericDomain genericDomain = Globals.GenericDomains.Find(gd => gd.Key == domain.Key);
                if (genericDomain != default(GenericDomain))
                {
                    foreach (Mapping mapping in genericDomain.Mappings)
                    {
                        if (Globals.IsMatch(domainName, mapping.Name))
                        {
                            found = true;

                            SiteDomain siteDomain = new SiteDomain(this.SiteId, domainId, domainName);
                            domain.SiteDomains.Add(siteDomain);

                            break;
                        }
                    }
                }
            }

            if (!found)
            {
                Domain altele = domains.Find(d => d.Name == "Altele");

                SiteDomain siteDomain = new SiteDomain(this.SiteId, domainId, domainName);
                altele.SiteDomains.Add(siteDomain);
            }
        }

        /// <summary>
        /// Follows the same rules as AddNewDomain for locations, with "Altele" as the location that
        /// takes unmatched names.
        /// </summary>
        protected virtual void AddNewLocation(ref List<Location> locations, string locationId, string locationName)
        {
            if (String.IsNullOrEmpty(locationName))
                return;

            bool found = false;

            foreach (Location location in locations)
            {
                GenericLocation genericLocation = Globals.GenericLocations.Find(gl => gl.Key == location.Key);
                if (genericLocation != default(GenericLocation))
                {
                    foreach (Mapping mapping in genericLocation.Mappings)
                    {
                        if (Globals.IsMatch(locationName, mapping.Name))
                        {
                            found = true;

                            SiteLocation siteLocation = new SiteLocation(this.SiteId, locationId, locationName);
                            location.SiteLocations.Add(siteLocation);

                            break;
                        }
                    }
                }
            }

            if (!found)
            {
                Location altele = locations.Find(loc => loc.Name == "Altele");

                SiteLocation siteLocation = new SiteLocation(this.SiteId, locationId, locationName);
                altele.SiteLocations.Add(siteLocation);
            }
        }

        #endregion
    }
}
