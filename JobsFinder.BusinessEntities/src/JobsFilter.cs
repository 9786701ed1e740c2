/*
 * Holds one saved job search: a keyword, the chosen domains, a location, a search interval, a job
 * type, a career level, and on/off flags for each job site and for alerts. BuildFilterTable turns
 * it into a one-row DataTable named after the filter, storing lookup values by key. LoadFromTable
 * reads such a row back, finds each key in the global lists and keeps clones, so the filter owns
 * its copies. JobsFilters writes and reads these tables as a DataSet, so the column names in both
 * methods must stay identical.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace JobsFinder.BusinessEntities
{
    public class JobsFilter : IComparable<JobsFilter>
    {
        #region Fields
        
        private string keyword = string.Empty;
        private string name = string.Empty;
        /// <summary>
        /// LoadFromTable and Clone fill this list with clones, not with entries of the shared
        /// lists.
        /// </summary>
        private List<Domain> domains;
        private Location location;
        private SearchInterval searchInterval;
        private JobType jobType;
        private CareerLevel careerLevel;
        private bool excludeToateOraseleYN;
        private bool myJobYN;
        private bool ejobsYN;
        private bool careerBuilderYN;
        private bool mojobYN;
        private bool romJobYN;
        private bool wowjobYN;
        private bool hipoYN;
        private bool alertYN;
        #endregion
        #region Private Read-Write Properties
        
        /// <summary>
        /// Kept for Clone, which needs the same sites to build the copy's per-site defaults.
        /// </summary>
        private List<Site> Sites { get;set; }
        #endregion
        #region Public Read-Write Properties

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public string Keyword
        {
            get { return keyword; }
            set { keyword = value; }
        }
        public List<Domain> Domains
        {
            get { return domains; }
            set { domains = value; }
        }
        public Location Location
        {
            get { return location; }
            set { location = value; }
        }
        public bool MyJobYN
        {
            get { return myJobYN; }
            set { myJobYN = value; }
        }
        public bool eJobsYN
        {
            get { return ejobsYN; }
            set { ejobsYN = value; }
        }
        public bool CareerBuilderYN
        {
            get { return careerBuilderYN; }
            set { careerBuilderYN = value; }
        }
        public bool MOJOBYN
        {
            get { return mojobYN; }
            set { mojobYN = value; }
        }
        public bool RomJobYN
        {
            get { return romJobYN; }
            set { romJobYN = value; }
        }
        public bool WowJobYN
        {
            get { return wowjobYN; }
            set { wowjobYN = value; }
        }
        public bool HipoYN
        {
            get { return hipoYN; }
            set { hipoYN = value; }
        }
        public SearchInterval SearchInterval
        {
            get { return searchInterval; }
            set { searchInterval = value; }
        }
        public JobType JobType
        {
            get { return jobType; }
            set { jobType = value; }
        }
        public CareerLevel CareerLevel
        {
            get { return careerLevel; }
            set { careerLevel = value; }
        }
        public bool ExcludeToateOraseleYN
        {
            get { return excludeToateOraseleYN; }
            set { excludeToateOraseleYN = value; }
        }
        public bool AlertYN
        {
            get { return alertYN; }
            set { alertYN = value; }
        }
        #endregion
        #region Constructors

        /// <summary>
        /// Every reference-type member is created here. A new filter has an empty domain list, an
        /// empty Location, and a search interval, job type and career level built from the same
        /// sites list. LoadFromTable and Clone then replace them.
        /// </summary>
        public JobsFilter(List<Site> sites)
        {
            Sites = sites;
            Domains = new List<Domain>();
            Location = new Location();
            SearchInterval = new SearchInterval(true, Sites);
            JobType = new JobType(true, Sites);
            CareerLevel = new CareerLevel(true, Sites);
        }
        public JobsFilter(string filterName, List<Site> sites)
            : this(sites)
        {
            Name = filterName;
        }
        #endregion
        #region Public Methods

        public void LoadFromTable(DataTable filterTable, List<Domain> globalDomains, List<Location> globalLocations,
            List<SearchInterval> globalSearchIntervals, List<JobType> globalJobTypes, List<CareerLevel> globalCareerLevels)
        {
            try
            {
                // Only the first row is read, and BuildFilterTable writes exactly one. Each
                // row[...] lookup throws ArgumentException if that column is missing from the
                // table.
                DataRow row = filterTable.Rows[0];
                // An empty cell comes back as DBNull.Value, which passes these checks, and
                // ToString turns it into an empty string.
                if (row["Keyword"] != null)
                {
                    Keyword = row["Keyword"].ToString();
                }
                if (row["Domain"] != null)
                {
                    // Domain keys are stored as a list with a trailing semicolon. For example,
                    // 3;7; splits into 3 and 7, and empty entries are dropped, so an empty cell
                    // adds nothing.
                    string[] keyDomains = row["Domain"].ToString().Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                    Domain currentDomain = null;
                    foreach (string keyDomain in keyDomains)
                    {
                        // Each key is converted inside the predicate, so a non-numeric key throws
                        // FormatException when globalDomains has any entries. A key with no match
                        // is skipped.
                        currentDomain = globalDomains.Find(delegate(Domain dom) { return dom.Key == Convert.ToInt32(keyDomain); });
                        if (currentDomain != null)
                        {
                            // Domains is appended to, not replaced; on a freshly constructed
                            // filter it starts empty.
                            Domains.Add(currentDomain.Clone());
                        }
                    }
                }
                if (row["Location"] != null)
                {
                    string keyLocation = row["Location"].ToString();
                    // An unknown location key leaves the Location created by the constructor in
                    // place.
                    Location currentLocation = globalLocations.Find(delegate(Location loc) { return loc.Key == Convert.ToInt32(keyLocation); });
                    if (currentLocation != null)
                    {
                        Location = currentLocation.Clone();
                    }
                }
                if (row["MyJobYN"] != null)
                {
                    // Convert.ToBoolean accepts the True and False text that BuildFilterTable
                    // writes, ignoring case and surrounding white space. An empty cell throws
                    // FormatException.
                    MyJobYN = Convert.ToBoolean(row["MyJobYN"].ToString());
                }
                if (row["eJobsYN"] != null)
                {
                    eJobsYN = Convert.ToBoolean(row["eJobsYN"].ToString());
                }
                if (row["SearchInterval"] != null)
                {
                    // Convert.ToInt16 limits these keys to -32768..32767; larger text throws
                    // OverflowException.
                    short keySearchInterval = Convert.ToInt16(row["SearchInterval"].ToString());
                    SearchInterval currentSearchInterval = globalSearchIntervals.Find(delegate(SearchInterval si) { return si.Key == keySearchInterval; });
                    // Unlike domains and location, an unknown key here leaves currentSearchInterval
                    // null and the Clone call throws.
                    SearchInterval = currentSearchInterval.Clone();
                }
                if (row["JobType"] != null)
                {
                    short keyJobType = Convert.ToInt16(row["JobType"].ToString());
                    JobType currentJobType = globalJobTypes.Find(delegate(JobType jt) { return jt.Key == keyJobType; });
                    // An unknown job type key makes currentJobType null and throws here.
                    JobType = currentJobType.Clone();
                }
                if (row["CareerBuilderYN"] != null)
                {
                    CareerBuilderYN = Convert.ToBoolean(row["CareerBuilderYN"].ToString());
                }
                if (row["ExcludeToateOraseleYN"] != null)
                {
                    ExcludeToateOraseleYN = Convert.ToBoolean(row["ExcludeToateOraseleYN"].ToString());
                }
                if (row["MOJOBYN"] != null)
                {
                    MOJOBYN = Convert.ToBoolean(row["MOJOBYN"].ToString());
                }
                if (row["romjobYN"] != null)
                {
                    RomJobYN = Convert.ToBoolean(row["romjobYN"].ToString());
                }
                if (row["CareerLevel"] != null)
                {
                    short keyCareerLevel = Convert.ToInt16(row["CareerLevel"].ToString());
                    CareerLevel currentCareerLevel = globalCareerLevels.Find(delegate(CareerLevel cl) { return cl.Key == keyCareerLevel; });
                    // An unknown career level key makes currentCareerLevel null and throws here.
                    CareerLevel = currentCareerLevel.Clone();
                }
                if (row["AlertYN"] != null)
                {
                    AlertYN = Convert.ToBoolean(row["AlertYN"].ToString());
                }
                if (row["WowJobYN"] != null)
                {
                    WowJobYN = Convert.ToBoolean(row["WowJobYN"].ToString());
                }
                if (row["HipoYN"] != null)
                {
                    HipoYN = Convert.ToBoolean(row["HipoYN"].ToString());
                }
                // The name comes from the table name, matching BuildFilterTable, which names the
                // table after the filter.
                Name = filterTable.TableName;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Produces one DataTable with a single row that mirrors every setting, for
        /// JobsFilters.Save to add to its DataSet.
        /// </summary>
        public DataTable BuildFilterTable()
        {
            DataTable filterTable = null;
            try
            {
                filterTable = new DataTable();
                filterTable.TableName = Name;
                // Columns.Add with only a name creates string columns, so every value below is
                // stored as text.
                filterTable.Columns.Add("Keyword");
                filterTable.Columns.Add("Domain");
                filterTable.Columns.Add("Location");
                filterTable.Columns.Add("MyJobYN");
                filterTable.Columns.Add("eJobsYN");
                filterTable.Columns.Add("SearchInterval");
                filterTable.Columns.Add("JobType");
                filterTable.Columns.Add("CareerBuilderYN");
                filterTable.Columns.Add("ExcludeToateOraseleYN");
                filterTable.Columns.Add("MOJOBYN");
                filterTable.Columns.Add("romjobYN");
                filterTable.Columns.Add("CareerLevel");
                filterTable.Columns.Add("AlertYN");
                filterTable.Columns.Add("WowJobYN");
                filterTable.Columns.Add("HipoYN");
                DataRow row = filterTable.NewRow();
                row["Keyword"] = Keyword;
                foreach (Domain domain in Domains)
                {
                    // The cell starts as DBNull, whose text is empty, so concatenation builds 3;7;
                    // for domain keys 3 and 7. With no domains, the cell stays DBNull.
                    row["Domain"] += domain.Key.ToString() + ';';
                }
                // Lookups are saved by Key only. LoadFromTable turns each key back into an object
                // through the global lists, so keys must stay stable between runs.
                row["Location"] = Location.Key.ToString();
                // Booleans are written as True or False.
                row["MyJobYN"] = MyJobYN.ToString();
                row["eJobsYN"] = eJobsYN.ToString();
                row["SearchInterval"] = SearchInterval.Key.ToString();
                row["JobType"] = JobType.Key.ToString();
                row["CareerBuilderYN"] = CareerBuilderYN.ToString();
                row["ExcludeToateOraseleYN"] = ExcludeToateOraseleYN.ToString();
                row["MOJOBYN"] = MOJOBYN.ToString();
                row["romjobYN"] = RomJobYN.ToString();
                row["CareerLevel"] = CareerLevel.Key.ToString();
                row["AlertYN"] = AlertYN.ToString();
                row["WowJobYN"] = WowJobYN.ToString();
                row["HipoYN"] = HipoYN.ToString();
                // The row must be added to Rows explicitly; NewRow alone only gives a detached row
                // with the table's columns.
                filterTable.Rows.Add(row);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return filterTable;
        }
        /// <summary>
        /// Compares by Name only, so JobsFilters.AlreadyExists treats two filters with the same
        /// name as duplicates, whatever their settings.
        /// </summary>
        public int CompareTo(JobsFilter filter)
        {
            return Name.CompareTo(filter.Name);
        }
        /// <summary>
        /// Makes a deep copy: the domains, location, search interval, job type and career level are
        /// cloned, and only the sites list is shared with the original.
        /// </summary>
        public JobsFilter Clone()
        {
            // The constructor's default sub-objects are built here and then overwritten below.
            JobsFilter filter = new JobsFilter(Sites);
            filter.Name = Name;
            filter.Keyword = Keyword;
            Domain newDomain = null;
            foreach (Domain domain in Domains)
            {
                newDomain = domain.Clone();
                filter.Domains.Add(newDomain);
            }
            filter.Location = Location.Clone();
            filter.MyJobYN = MyJobYN;
            filter.ejobsYN = ejobsYN;
            filter.CareerBuilderYN = CareerBuilderYN;
            filter.MOJOBYN = MOJOBYN;
            filter.RomJobYN = RomJobYN;
            filter.SearchInterval = SearchInterval.Clone();
            filter.JobType = JobType.Clone();
            filter.CareerLevel = CareerLevel.Clone();
            filter.ExcludeToateOraseleYN = ExcludeToateOraseleYN;
            filter.AlertYN = AlertYN;
            filter.WowJobYN = WowJobYN;
            filter.HipoYN = HipoYN;
            return filter;
        }
        #endregion
    }
}
