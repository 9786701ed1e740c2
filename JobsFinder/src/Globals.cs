using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Text;
using System.Threading;
using JobsFinder.BusinessEntities;
using JobsFinder.Properties;
using JobsFinder.Utilities;

namespace JobsFinder
{
    /// <summary>
    /// The program's shared state: the sites, the settings, the lists read at start and the small
    /// text helpers the parsers use.
    /// </summary>
    internal static class Globals
    {
        #region Fields

        public static int iDomain;
        public static int iLocation;
        #endregion

        #region Public Read-Write Properties

        public static List<Site> Sites { get; set; }
        public static CultureInfo Culture { get; set; }
        public static bool DataInitalized { get; set; }
        public static GenericDomains GenericDomains { get; set; }
        public static GenericLocations GenericLocations { get; set; }
        public static List<Domain> Domains { get; set; }
        public static List<Location> Locations { get; set; }
        public static JobTypes JobTypes { get; set; }
        public static CareerLevels CareerLevels { get; set; }
        public static SearchIntervals SearchIntervals { get; set; }
        public static JobsFilters JobsFilters { get; set; }
        public static VisitedJobs VisitedJobs { get; set; }
        public static Accounts Accounts { get; set; }
        public static string SavingPath { get; set; }
        public static int CheckInterval { get; set; }
        public static bool DeactivateAlerts { get; set; }
        public static bool UseTrayIconYN { get; set; }
        public static int DaysHistory { get; set; }
        public static bool AutofillLogin { get; set; }
        public static SMTPSettings SMTPSettings { get; set; }

        /// <summary>
        /// The texts of the language that Culture names: Romanian, else English.
        /// </summary>
        public static ResourceManager ResourceManager
        {
            get { return Culture.TwoLetterISOLanguageName == "ro" ? StringResRO.ResourceManager : StringResEN.ResourceManager; }
        }
        #endregion

        #region Constructors

        static Globals()
        {
            LoadSettings();
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Reads everything the program needs at start. A site that can't be reached adds nothing.
        /// </summary>
        public static void InitializeData()
        {
            LoadSettings();
            Sites = LoadSites();
            Accounts = new Accounts();
            Accounts.Load(Sites);
            GenericDomains = new GenericDomains();
            GenericDomains.Load();
            GenericLocations = new GenericLocations();
            GenericLocations.Load();
            LoadDataFilters();
            LoadDataByLanguage();
            JobsFilters = new JobsFilters(Sites, SavingPath);
            JobsFilters.Load(Domains, Locations, SearchIntervals, JobTypes, CareerLevels);
            VisitedJobs = new VisitedJobs();
            VisitedJobs.Load(DaysHistory);
            DataInitalized = true;
        }

        /// <summary>
        /// Rebuilds the lists whose names come from the resources of the current language.
        /// </summary>
        public static void LoadDataByLanguage()
        {
            JobTypes jobTypes = new JobTypes(ResourceManager, Sites);
            jobTypes.Load();
            CareerLevels careerLevels = new CareerLevels(ResourceManager, Sites);
            careerLevels.Load();
            SearchIntervals searchIntervals = new SearchIntervals(ResourceManager, Sites);
            searchIntervals.Load();
            JobTypes = jobTypes;
            CareerLevels = careerLevels;
            SearchIntervals = searchIntervals;
        }

        /// <summary>
        /// Re-reads the sites' domains and cities off the UI thread; the new lists replace the old
        /// ones when done.
        /// </summary>
        public static void StartUpdateData()
        {
            Thread thread = new Thread(new ThreadStart(LoadDataFilters));
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Writes the values the settings form changed into the user settings.
        /// </summary>
        public static void SaveSettings()
        {
            Settings settings = Settings.Default;
            settings.Language = Culture.Name;
            settings.SavingPath = SavingPath;
            settings.CheckInterval = CheckInterval;
            settings.DeactivateAlerts = DeactivateAlerts;
            settings.UseTrayIcon = UseTrayIconYN;
            settings.DaysHistory = DaysHistory;
            settings.AutofillLogin = AutofillLogin;
            settings.SmtpFrom = SMTPSettings.From;
            settings.SmtpUseGmail = SMTPSettings.UseGmail;
            settings.SmtpServer = SMTPSettings.Server;
            settings.SmtpPort = SMTPSettings.Port;
            settings.SmtpSSL = SMTPSettings.EnableSSL;
            settings.SmtpUser = SMTPSettings.User;
            settings.SmtpPassword = string.IsNullOrEmpty(SMTPSettings.Password) ? string.Empty : Encryptor.Encrypt(SMTPSettings.Password);
            settings.Save();
        }

        /// <summary>
        /// 0 when both lists hold the same jobs in the same order.
        /// </summary>
        public static int CompareJobLists(List<Job> firstList, List<Job> secondList)
        {
            if (firstList.Count != secondList.Count)
            {
                return firstList.Count - secondList.Count;
            }
            for (int i = 0; i < firstList.Count; i++)
            {
                int retVal = firstList[i].CompareTo(secondList[i]);
                if (retVal != 0)
                {
                    return retVal;
                }
            }
            return 0;
        }

        /// <summary>
        /// A site's option name stands for a mapping's name when both read the same once case,
        /// diacritics and everything but letters and digits are set aside: "IT - Software" is
        /// "it software", "București" is "Bucuresti".
        /// </summary>
        public static bool IsMatch(string siteName, string mappingName)
        {
            return PlainText(siteName) == PlainText(mappingName);
        }

        /// <summary>
        /// The text without the first piece that runs from start through the end that follows it.
        /// </summary>
        public static string RemoveBetween(string text, string start, string end)
        {
            int startIndex = text.IndexOf(start, StringComparison.Ordinal);
            if (startIndex < 0)
            {
                return text;
            }
            int endIndex = text.IndexOf(end, startIndex + start.Length, StringComparison.Ordinal);
            if (endIndex < 0)
            {
                return text;
            }
            return text.Remove(startIndex, endIndex + end.Length - startIndex);
        }

        /// <summary>
        /// The smallest index at which any of the words occurs in the text, -1 when none does.
        /// </summary>
        public static int MinimIndexOf(string text, string[] words)
        {
            int minIndex = -1;
            foreach (string word in words)
            {
                int index = text.IndexOf(word, StringComparison.Ordinal);
                if (index >= 0 && (minIndex < 0 || index < minIndex))
                {
                    minIndex = index;
                }
            }
            return minIndex;
        }

        /// <summary>
        /// "cluj napoca" gives "Cluj Napoca".
        /// </summary>
        public static string UppercaseFirstEachWord(string text)
        {
            char[] letters = text.ToCharArray();
            for (int i = 0; i < letters.Length; i++)
            {
                if (i == 0 || letters[i - 1] == ' ')
                {
                    letters[i] = char.ToUpper(letters[i]);
                }
            }
            return new string(letters);
        }
        #endregion

        #region Private Methods

        private static void LoadSettings()
        {
            Settings settings = Settings.Default;
            Culture = new CultureInfo(settings.Language);
            SavingPath = settings.SavingPath;
            if (SavingPath == string.Empty)
            {
                SavingPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "JobsFinder");
            }
            Directory.CreateDirectory(SavingPath);
            CheckInterval = settings.CheckInterval;
            DeactivateAlerts = settings.DeactivateAlerts;
            UseTrayIconYN = settings.UseTrayIcon;
            DaysHistory = settings.DaysHistory;
            AutofillLogin = settings.AutofillLogin;
            SMTPSettings = new SMTPSettings();
            SMTPSettings.From = settings.SmtpFrom;
            SMTPSettings.UseGmail = settings.SmtpUseGmail;
            SMTPSettings.Server = settings.SmtpServer;
            SMTPSettings.Port = settings.SmtpPort;
            SMTPSettings.EnableSSL = settings.SmtpSSL;
            SMTPSettings.User = settings.SmtpUser;
            SMTPSettings.Password = settings.SmtpPassword == string.Empty ? string.Empty : Encryptor.Decrypt(settings.SmtpPassword);
        }

        private static List<Site> LoadSites()
        {
            Settings settings = Settings.Default;
            List<Site> sites = new List<Site>();
            sites.Add(new Site(SiteId.MyJob, "MyJob", settings.MyJobUrl, 20, Color.Honeydew));
            sites.Add(new Site(SiteId.eJobs, "eJobs", settings.eJobsUrl, 20, Color.AliceBlue));
            sites.Add(new Site(SiteId.romjob, "RomJob", settings.RomJobUrl, 20, Color.LavenderBlush));
            sites.Add(new Site(SiteId.Wowjob, "WowJob", settings.WowJobUrl, 20, Color.Ivory));
            sites.Add(new Site(SiteId.Hipo, "Hipo", settings.HipoUrl, 20, Color.MintCream));
            return sites;
        }

        /// <summary>
        /// Builds the domains and cities from the generic lists, asks each site's parser for its
        /// own, then puts the new lists in place.
        /// </summary>
        private static void LoadDataFilters()
        {
            List<Domain> domains = new List<Domain>();
            foreach (GenericDomain genericDomain in GenericDomains)
            {
                Domain domain = new Domain();
                domain.Key = genericDomain.Key;
                domain.Name = genericDomain.Name;
                domain.NameEn = genericDomain.NameEn;
                domains.Add(domain);
            }
            List<Location> locations = new List<Location>();
            foreach (GenericLocation genericLocation in GenericLocations)
            {
                Location location = new Location();
                location.Key = genericLocation.Key;
                location.Name = genericLocation.Name;
                locations.Add(location);
            }
            SiteParser[] parsers = { new MyJobParser(Sites[(int)SiteId.MyJob].Url), new eJobsParser(Sites[(int)SiteId.eJobs].Url),
                new romJobParser(Sites[(int)SiteId.romjob].Url), new wowjobParser(Sites[(int)SiteId.Wowjob].Url), new hipoParser(Sites[(int)SiteId.Hipo].Url) };
            foreach (SiteParser parser in parsers)
            {
                try
                {
                    parser.GetDataFilters(ref locations, ref domains);
                }
                catch (Exception)
                {
                    // A site that can't be read adds no domains or cities.
                }
            }
            Domains = domains;
            Locations = locations;
        }

        private static string PlainText(string text)
        {
            StringBuilder plain = new StringBuilder();
            foreach (char c in text.Normalize(NormalizationForm.FormD))
            {
                if (char.IsLetterOrDigit(c))
                {
                    plain.Append(char.ToLowerInvariant(c));
                }
            }
            return plain.ToString();
        }
        #endregion
    }
}
