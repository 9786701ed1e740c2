/*
 * Keeps the saved filters in filters.xml under the saving folder, one DataTable per filter inside
 * a DataSet named Filters. Load turns each table back into a JobsFilter through LoadFromTable,
 * using the global lookup lists to resolve stored keys. Save rebuilds the whole file from the
 * current list. AlreadyExists checks only names, the one thing JobsFilter.CompareTo looks at.
 */
using System;
using System.IO;
using System.Text;
using System.Data;
using System.Xml;
using System.Collections.Generic;

namespace JobsFinder.BusinessEntities
{
    public class JobsFilters : List<JobsFilter>
    {
        #region Private Read-Write Properties

        private List<Site> Sites { get;set; }
        private string SavingPath { get;set; }
        #endregion
        #region Constructors

        public JobsFilters(List<Site> sites, string savingPath)
        {
            Sites = sites;
            SavingPath = savingPath;
        }
        #endregion
        #region Public Methods

        public void Load(List<Domain> globalDomains, List<Location> globalLocations,
            List<SearchInterval> globalSearchIntervals, List<JobType> globalJobTypes, List<CareerLevel> globalCareerLevels)
        {
            FileStream fileStream = null;
            DataSet filterDataSet = null;
            try
            {
                string filePath = Path.Combine(SavingPath, "filters.xml");
                // With no file yet, the list stays as it was. Load never clears the list, so
                // loading twice appends every filter again.
                if (!File.Exists(filePath))
                {
                    return;
                }
                fileStream = new FileStream(filePath, FileMode.Open);
                filterDataSet = new DataSet();
                if (filterDataSet == null)
                {
                    return;
                }
                // ReadXml infers the table layout from the file, giving one table per saved
                // filter, named as the filter was.
                filterDataSet.ReadXml(fileStream);
                JobsFilter newFilter = null;
                foreach (DataTable filterTable in filterDataSet.Tables)
                {
                    newFilter = new JobsFilter(Sites);
                    newFilter.LoadFromTable(filterTable, globalDomains, globalLocations, globalSearchIntervals,
                        globalJobTypes, globalCareerLevels);
                    // If a table's keys don't resolve, the exception from LoadFromTable stops the
                    // whole load, and the filters added so far stay in the list.
                    Add(newFilter);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (fileStream != null)
                {
                    fileStream.Close();
                    fileStream.Dispose();
                }
                if (filterDataSet != null)
                {
                    filterDataSet.Dispose();
                }
            }
        }
        public void Save()
        {
            DataSet filterDataSet = null;
            XmlTextWriter xtw = null;
            FileStream fileStream = null;
            try
            {
                string filePath = Path.Combine(SavingPath, "filters.xml");
                filterDataSet = new DataSet("Filters");
                if (filterDataSet == null)
                {
                    return;
                }
                DataTable filterTable = null;
                foreach (JobsFilter jobsFilter in this)
                {
                    filterTable = jobsFilter.BuildFilterTable();
                    // Each table is named after its filter, and a DataSet rejects two tables with
                    // the same name, so filter names must be unique before saving.
                    filterDataSet.Tables.Add(filterTable);
                }
                // FileMode.Create replaces any existing file, so a successful save leaves exactly
                // the filters in this list.
                fileStream = new FileStream(filePath, FileMode.Create, FileAccess.Write);
                xtw = new XmlTextWriter(fileStream, Encoding.UTF8);
                xtw.Formatting = Formatting.Indented;
                filterDataSet.WriteXml(xtw);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The writer is closed before the stream so its buffered output reaches the file
                // first.
                if (xtw != null)
                {
                    xtw.Close();
                }
                if (fileStream != null)
                {
                    fileStream.Close();
                    fileStream.Dispose();
                }
                if (filterDataSet != null)
                {
                    filterDataSet.Dispose();
                }
            }
        }
        public bool AlreadyExists(JobsFilter newFilter)
        {
            bool match = false;
            int retVal;
            // Scans in order and stops at the first filter with the same name; an empty list
            // returns false.
            foreach (JobsFilter filter in this)
            {
                retVal = filter.CompareTo(newFilter);
                if (retVal == 0)
                {
                    match = true;
                    break;
                }
            }
            return match;
        }
        #endregion
    }
}
