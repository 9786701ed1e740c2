using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using JobsFinder.BusinessEntities;
using Xunit;

namespace JobsFinder.Tests
{
    public class AlertTests
    {
        [Fact]
        public void AlertTimerSavesEachAlertsJobsOfEveryTickedSiteButNotTheDefaultFilter()
        {
            using (TempFolder folder = JobSitesStart.InitializeGlobals())
            {
                MainForm mainForm = new MainForm();
                mainForm.Show();
                try
                {
                    JobsFilter alert = JobSitesStart.Filter("programator", "Bucuresti");
                    alert.Name = "alerta";
                    alert.HipoYN = false;
                    alert.AlertYN = true;
                    alert.SearchInterval = Globals.SearchIntervals.Single(s => s.Key == 4).Clone();
                    // The clone keeps AlertYN set, so only its name "default" sets it apart from
                    // the alert that must be saved.
                    JobsFilter last = alert.Clone();
                    last.Name = "default";
                    JobsFilter wowJobOnly = alert.Clone();
                    wowJobOnly.Name = "wow";
                    // With every other site flag cleared, and Hipo already off, this filter
                    // searches WowJob alone.
                    wowJobOnly.MyJobYN = wowJobOnly.eJobsYN = wowJobOnly.RomJobYN = false;
                    Globals.JobsFilters.Clear();
                    Globals.JobsFilters.Add(last);
                    Globals.JobsFilters.Add(alert);
                    Globals.JobsFilters.Add(wowJobOnly);

                    typeof(MainForm).GetMethod("timerRunAlert_Tick", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(mainForm, new object[] { null, EventArgs.Empty });

                    // Sorting by path puts the "alerta_" file before the "wow_" one, which
                    // files[0] and files[1] rely on.
                    string[] files = Directory.GetFiles(Path.Combine(folder.Path, "JobLists")).OrderBy(f => f).ToArray();
                    // Each name is cut after its first underscore, so a name beginning "alerta_"
                    // gives "alerta_"; the default filter must leave no file.
                    Assert.Equal(new[] { "alerta_", "wow_" }, files.Select(f => Path.GetFileName(f).Substring(0, Path.GetFileName(f).IndexOf('_') + 1)));
                    DataSet saved = new DataSet();
                    saved.ReadXml(files[0]);
                    DataSet savedWowJob = new DataSet();
                    savedWowJob.ReadXml(files[1]);
                    foreach (Site site in Globals.Sites.Take(4))
                    {
                        string cityId = alert.Location.SiteLocations.Single(l => l.SiteId == site.Id).Id;
                        // Romjob rows are expected whatever their age, the other sites' rows only
                        // up to seven days old.
                        int maxAge = site.Id == SiteId.romjob ? int.MaxValue : 7;
                        Assert.Equal(JobSitesStart.ExpectedTitles(site.Id, cityId, "programator", maxAge),
                            saved.Tables[0].Select("JobSite = '" + site.Name + "'").Select(r => r["JobTitle"].ToString()).OrderBy(t => t));
                    }
                    // The WowJob-only alert must save as many rows as the WowJob share of the full
                    // alert.
                    Assert.Equal(saved.Tables[0].Select("JobSite = 'WowJob'").Length, savedWowJob.Tables[0].Rows.Count);
                }
                finally
                {
                    // Closing disposes the form (Mono refuses to dispose a shown MDI parent that was not closed).
                    mainForm.Close();
                }
            }
        }
    }
}
