/*
 * Holds one job listing as strings, with VisitedDate recording when the user opened it. Every
 * field starts empty, and the nine-argument constructor leaves VisitedDate empty;
 * VisitedJobs.AddVisitedJob stamps it. Jobs order by title, then URL, then company.
 */
using System;

namespace JobsFinder.BusinessEntities
{
    [Serializable]
    public class Job : IComparable<Job>
    {
        #region Fields
        
        /// <summary>
        /// Starting every field at empty means a Job built by the parameterless constructor has no
        /// null fields.
        /// </summary>
        private string jobTitle = string.Empty;
        private string company = string.Empty;
        private string location = string.Empty;
        private string date = string.Empty;
        private string jobUrl = string.Empty;
        private string companyUrl = string.Empty;
        private string jobsite = string.Empty;
        private string applied = string.Empty;
        private string notes = string.Empty;
        /// <summary>
        /// Uses the format dd.MM.yyyy HH:mm that VisitedJobs writes and parses; any other text
        /// makes RemoveExpiredJobs throw.
        /// </summary>
        private string visitedDate = string.Empty;
        #endregion
        #region Constructors

        public Job(string jobTitle, string company, string location, string date,
            string jobUrl, string companyUrl, string jobsite, string applied, string notes)
        {
            this.jobTitle = jobTitle;
            this.company = company;
            this.location = location;
            this.date = date;
            this.jobUrl = jobUrl;
            this.companyUrl = companyUrl;
            this.jobsite = jobsite;
            this.applied = applied;
            this.notes = notes;
        }
        public Job()
        {
        }
        #endregion
        #region Public Read-Write Properties

        public string JobTitle
        {
            get { return jobTitle; }
            set { jobTitle = value; }
        }
        public string Company
        {
            get { return company; }
            set { company = value; }
        }
        public string Location
        {
            get { return location; }
            set { location = value; }
        }
        public string Date
        {
            get { return date; }
            set { date = value; }
        }
        public string JobUrl
        {
            get { return jobUrl; }
            set { jobUrl = value; }
        }
        public string CompanyUrl
        {
            get { return companyUrl; }
            set { companyUrl = value; }
        }
        public string JobSite
        {
            get { return jobsite; }
            set { jobsite = value; }
        }
        public string Applied
        {
            get { return applied; }
            set { applied = value; }
        }
        public string Notes
        {
            get { return notes; }
            set { notes = value; }
        }
        public string VisitedDate
        {
            get { return visitedDate; }
            set { visitedDate = value; }
        }
        #endregion
        #region Public Methods
        
        /// <summary>
        /// Compares title, then job URL, then company, and returns the first result that is not
        /// zero; location, date, site, notes and visit date are ignored. Example: two jobs both
        /// titled Developer with the same URL, one at company A and one at B, give a negative value
        /// because A sorts before B. Jobs equal in all three fields give 0.
        /// </summary>
        public int CompareTo(Job otherJob)
        {
            int titleIsDifferent = JobTitle.CompareTo(otherJob.JobTitle);
            if (titleIsDifferent != 0)
            {
                return titleIsDifferent;
            }
            int urlIsDifferent = JobUrl.CompareTo(otherJob.JobUrl);
            if (urlIsDifferent != 0)
            {
                return urlIsDifferent;
            }
            int companyIsDifferent = Company.CompareTo(otherJob.Company);
            if (companyIsDifferent != 0)
            {
                return companyIsDifferent;
            }
            return 0;
        }
        #endregion
    }
}
