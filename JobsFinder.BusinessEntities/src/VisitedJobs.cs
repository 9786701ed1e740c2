/*
 * Keeps the jobs the user opened, with the time of each visit, in VisitedJobs.xml, and drops
 * entries older than a given number of days. AddVisitedJob stamps the time, Load reads the file
 * and removes expired entries before appending, and Save writes the whole list back.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace JobsFinder.BusinessEntities
{
    [Serializable]
    public class VisitedJobs : List<Job>
    {
        #region Fields
        private string filePath = "VisitedJobs.xml";
        #endregion

        #region Public Methods
        
        public void Load(int daysHistory)
        {
            VisitedJobs temp = null;
            try
            {
                if (File.Exists(filePath))
                {
                    temp = Serializer.Load<VisitedJobs>(filePath);
                }
                if (temp != null)
                {
                    temp.RemoveExpiredJobs(daysHistory);
                    this.AddRange(temp);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public void RemoveExpiredJobs(int daysHistory)
        {
            try
            {
                DateTime jobDate;
                TimeSpan dateDifference;
                // Walks backwards so removing an item doesn't shift the ones still to be checked.
                for (int i = this.Count - 1; i >= 0; i--)
                {
                    // A null provider means the current culture. The text must match the format
                    // AddVisitedJob writes, or ParseExact throws FormatException.
                    jobDate = DateTime.ParseExact(this[i].VisitedDate, "dd.MM.yyyy HH:mm", null);
                    dateDifference = DateTime.Now - jobDate;
                    // Example: with daysHistory 7, a visit 7 days and 2 hours ago gives about 7.08
                    // days and is removed, while one 6 days ago stays.
                    if (dateDifference.TotalDays > daysHistory)
                    {
                        this.Remove(this[i]);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public void Save()
        {
            try
            {
                Serializer.Save(this, filePath);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public void AddVisitedJob(Job job, int daysHistory)
        {
            // A daysHistory of zero or less means no history is kept, so the job is not recorded.
            // Nothing checks for duplicates.
            if (daysHistory > 0)
            {
                job.VisitedDate = DateTime.Now.ToString("dd.MM.yyyy HH:mm");
                Add(job);
            }
        }
        #endregion
    }
}
