using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using JobsFinder.BusinessEntities;
using JobsFinder.Properties;
using JobSites;

namespace JobsFinder.Tests
{
    /// <summary>
    /// The job sites stand-in on free loopback ports, with the program's site addresses pointed at
    /// it and Globals started against it in a temporary working folder.
    /// </summary>
    internal static class JobSitesStart
    {
        private static readonly string[] urlSettings = { "MyJobUrl", "eJobsUrl", "RomJobUrl", "WowJobUrl", "HipoUrl" };
        private static JobSitesServer server;

        public static JobSitesServer Server
        {
            get
            {
                if (server == null)
                {
                    for (int basePort = 21000 + new Random().Next(2000) * 10; server == null; basePort += 10)
                    {
                        try { server = JobSitesServer.Start(basePort); }
                        catch (Exception) { }
                    }
                }
                return server;
            }
        }

        /// <summary>
        /// Runs Globals.InitializeData as the splash does, in a fresh working folder holding the
        /// shipped data files, with the site addresses set to the stand-in's (downSite: a closed port).
        /// </summary>
        public static TempFolder InitializeGlobals(int downSite = -1)
        {
            string binFolder = AppDomain.CurrentDomain.BaseDirectory;
            TempFolder folder = new TempFolder();
            File.Copy(Path.Combine(binFolder, "GenericDomains.xml"), "GenericDomains.xml");
            File.Copy(Path.Combine(binFolder, "GenericLocations.xml"), "GenericLocations.xml");
            for (int i = 0; i < urlSettings.Length; i++)
            {
                Settings.Default[urlSettings[i]] = i == downSite ? "http://127.0.0.1:" + ClosedPort() : Server.SiteUrl(i);
            }
            Settings.Default.SavingPath = folder.Path;
            Settings.Default.Language = "en-US";
            Globals.DataInitalized = false;
            Globals.InitializeData();
            return folder;
        }

        private static int ClosedPort()
        {
            TcpListener listener = new TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            int port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// A filter as the search form builds it: clones of the global entries, every site ticked.
        /// </summary>
        public static JobsFilter Filter(string keyword, string city)
        {
            JobsFilter filter = new JobsFilter(Globals.Sites);
            filter.Keyword = keyword;
            filter.Domains.Add(Globals.Domains.Find(d => d.Name == "Toate").Clone());
            filter.Location = Globals.Locations.Find(l => l.Name == city).Clone();
            filter.JobType = Globals.JobTypes[0].Clone();
            filter.CareerLevel = Globals.CareerLevels[0].Clone();
            filter.SearchInterval = Globals.SearchIntervals[0].Clone();
            filter.MyJobYN = filter.eJobsYN = filter.RomJobYN = filter.WowJobYN = filter.HipoYN = true;
            return filter;
        }

        /// <summary>
        /// Runs the parser's search to its end, pumping messages as MainForm does, and returns the
        /// jobs of every page it reported.
        /// </summary>
        public static List<Job> Search(SiteParser parser, JobsFilter filter)
        {
            List<Job> jobs = new List<Job>();
            parser.UpdateData += delegate(object sender, UpdateDataEventArgs e) { lock (jobs) { jobs.AddRange(e.ArrNewJobs); } };
            parser.Filter = filter;
            parser.StartSearchJobs();
            DateTime end = DateTime.Now.AddSeconds(60);
            while (!parser.Done && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return jobs;
        }

        /// <summary>
        /// The titles of the stand-in's jobs of a site in a city whose title holds the keyword, no
        /// older than maxAge days.
        /// </summary>
        public static List<string> ExpectedTitles(SiteId site, string cityId, string keyword, int maxAge = int.MaxValue)
        {
            string dataFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "jobs.txt");
            return File.ReadAllLines(dataFile).Select(line => line.Split('|'))
                .Where(f => f[0] == "job" && f[1] == JobSitesServer.SiteNames[(int)site] && f[5] == cityId
                    && f[3].IndexOf(keyword, StringComparison.OrdinalIgnoreCase) >= 0 && int.Parse(f[9]) <= maxAge)
                .Select(f => f[3]).OrderBy(t => t).ToList();
        }
    }
}
