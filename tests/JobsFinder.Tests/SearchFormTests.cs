/*
 * Tests the job search window. SearchJobs, SaveFilterAs, SaveFilter and LoadFilter return null on
 * success or a code string naming the refusal. A search runs in the background while the test
 * thread pumps messages until Searching turns false. The grid is then checked against the titles
 * JobSitesStart expects from the local sites. Saved filters live in Globals.JobsFilters, with the
 * last search kept as "default", and the filter controls are compared as one joined line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using JobsFinder.BusinessEntities;
using Xunit;

namespace JobsFinder.Tests
{
    public class SearchFormTests
    {
        /// <summary>The search form as MainForm opens it (without the MDI parent).</summary>
        private static JobsSearchForm ShowForm()
        {
            JobsSearchForm form = new JobsSearchForm();
            form.Show();
            return form;
        }

        private static void WaitForSearch(JobsSearchForm form)
        {
            // Polls for up to 60 seconds, pumping messages every 10 ms so that work handed back to
            // the UI thread can run. The assert then fails a search that never ends instead of
            // leaving the test hanging.
            DateTime end = DateTime.Now.AddSeconds(60);
            while (form.Searching && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.False(form.Searching, "the search did not end");
        }

        private static List<string> GridTitles(JobsSearchForm form)
        {
            // Sorted, so the comparison ignores the order in which the sites' pages arrived.
            return form.dg.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["JobTitle"].Value.ToString()).OrderBy(t => t).ToList();
        }

        /// <summary>What the filter controls show, in one line.</summary>
        private static string Controls(JobsSearchForm form)
        {
            // Fields are joined with | and checked domain indexes with commas. For the filter set
            // in the save test this gives
            // contabil|1,3|cluj-napoca|4|1|2|True|False|True|False|False|True|True.
            return string.Join("|", form.txtKeyword.Text, string.Join(",", form.clbDomains.CheckedIndices.Cast<int>()),
                form.cmbLocation.Text, form.cmbSearchInterval.SelectedIndex, form.cmbJobType.SelectedIndex,
                form.cmbCareerLevel.SelectedIndex, form.chkExcludeToateOrasele.Checked, form.chkMyJob.Checked,
                form.chkeJobs.Checked, form.chkRomJob.Checked, form.chkWowJob.Checked, form.chkHipo.Checked, form.chkAddAsAlert.Checked);
        }

        [Fact]
        public void SearchOnTwoSitesFillsTheGridWithTheirMatchingJobsAndIsKeptAsDefault()
        {
            using (JobSitesStart.InitializeGlobals())
            using (JobsSearchForm form = ShowForm())
            {
                form.txtKeyword.Text = "programator";
                form.cmbLocation.Text = "Bucuresti";
                form.chkMyJob.Checked = true;
                form.chkeJobs.Checked = true;

                // Null means the search was accepted and started.
                Assert.Null(form.SearchJobs());
                // The parsers wait for this thread to take their first page: the search goes on.
                form.CheckSearchStatus();
                Assert.True(form.Searching);
                Assert.False(form.btnSearch.Enabled);
                WaitForSearch(form);

                Location bucuresti = Globals.Locations.Single(l => l.Name == "Bucuresti");
                // Each site is asked with its own id for Bucuresti, so the grid must hold exactly
                // the union of both sites' matches.
                List<string> expected = new[] { SiteId.MyJob, SiteId.eJobs }
                    .SelectMany(site => JobSitesStart.ExpectedTitles(site, bucuresti.SiteLocations.Single(l => l.SiteId == site).Id, "programator"))
                    .OrderBy(t => t).ToList();
                // More than five titles are required, so the check cannot pass by matching an
                // empty grid against an empty list.
                Assert.True(expected.Count > 5);
                Assert.Equal(expected, GridTitles(form));
                // The tab shows the count as "( n )", for example "( 12 )" for twelve jobs.
                Assert.EndsWith("( " + expected.Count + " )", form.tpJobs.Text);
                Assert.True(form.btnSearch.Enabled);

                // The search is the saved filter "default", which the next form opens with; no
                // domain ticked searched the domain "Toate", the list's first.
                JobsFilter lastSearch = Globals.JobsFilters.Single();
                Assert.Equal("default", lastSearch.Name);
                Assert.Equal(0, lastSearch.Domains.Single().Key);
                // The saved default holds domain 0, which the next form shows ticked. Ticking it
                // here makes the first form's controls match.
                form.clbDomains.SetItemChecked(0, true);
                using (JobsSearchForm next = ShowForm())
                {
                    Assert.Equal(Controls(form), Controls(next));
                }
            }
        }

        [Fact]
        public void SearchIsRefusedWithoutASiteOrWithACityOutOfTheList()
        {
            using (JobSitesStart.InitializeGlobals())
            using (JobsSearchForm form = ShowForm())
            {
                // A fresh form has no site box ticked, so the search is refused for that.
                Assert.Equal("NoJobSiteSelected", form.SearchJobs());
                form.chkHipo.Checked = true;
                form.cmbLocation.Text = "Atlantida";
                // A city that is not in the location list is refused. Neither refusal starts a
                // search or stores a default filter.
                Assert.Equal("InvalidLocation", form.SearchJobs());
                Assert.False(form.Searching);
                Assert.Empty(Globals.JobsFilters);
            }
        }

        [Fact]
        public void FilterSavedAsANameLoadsBackIntoTheSameControlsAndSaveReplacesIt()
        {
            using (JobSitesStart.InitializeGlobals())
            using (JobsSearchForm form = ShowForm())
            {
                form.txtKeyword.Text = "contabil";
                form.clbDomains.SetItemChecked(1, true);
                form.clbDomains.SetItemChecked(3, true);
                form.cmbLocation.Text = "cluj-napoca";
                form.cmbSearchInterval.SelectedIndex = 4;
                form.cmbJobType.SelectedIndex = 1;
                form.cmbCareerLevel.SelectedIndex = 2;
                form.chkExcludeToateOrasele.Checked = true;
                form.chkeJobs.Checked = true;
                form.chkHipo.Checked = true;
                form.chkAddAsAlert.Checked = true;
                // Null means the filter was stored under the name Cluj.
                Assert.Null(form.SaveFilterAs("Cluj"));

                // Read back from filters.xml, as the program's start does.
                Globals.JobsFilters = new JobsFilters(Globals.Sites, Globals.SavingPath);
                Globals.JobsFilters.Load(Globals.Domains, Globals.Locations, Globals.SearchIntervals, Globals.JobTypes, Globals.CareerLevels);
                using (JobsSearchForm other = ShowForm())
                {
                    other.LoadFilter("Cluj");
                    // The location comes back in the list's spelling, Cluj-Napoca, rather than as
                    // it was typed, so only that part differs.
                    Assert.Equal(Controls(form).Replace("cluj-napoca", "Cluj-Napoca"), Controls(other));
                    // There is still one filter, Cluj, and its alert flag came through the file.
                    Assert.True(Globals.JobsFilters.Single().AlertYN);

                    other.txtKeyword.Text = "economist";
                    // SaveFilter writes over the loaded filter instead of adding one, so a single
                    // filter now holds the new keyword.
                    Assert.Null(other.SaveFilter());
                    Assert.Equal("economist", Globals.JobsFilters.Single().Keyword);
                }
            }
        }

        [Fact]
        public void SaveAsRefusesAnEmptyNameAndANameInUse()
        {
            using (JobSitesStart.InitializeGlobals())
            using (JobsSearchForm form = ShowForm())
            {
                Assert.Null(form.SaveFilterAs("Cluj"));
                Assert.Equal("EmptyFilterName", form.SaveFilterAs("  "));
                // The name is trimmed before the check, so " Cluj " clashes with the saved Cluj.
                Assert.Equal("FilterAlreadyExists", form.SaveFilterAs(" Cluj "));
                Assert.Single(Globals.JobsFilters);
            }
        }

        [Fact]
        public void DetailOpenedFromTheGridAddsATabAndRecordsTheVisit()
        {
            using (JobSitesStart.InitializeGlobals())
            using (JobsSearchForm form = ShowForm())
            {
                // The URL is under the MyJob site's address, as that site's job links are.
                string url = Globals.Sites[(int)SiteId.MyJob].Url + "/loc-de-munca/101";
                form.dg.AddNewJobRow(new Job("Programator Java", "SoftNet SRL", "Bucuresti", "10.12.2026", url, "", "MyJob", "No", ""));
                form.dg.Rows[0].Selected = true;

                form.dg.mnuGrid.Items["mnuJobDetails"].PerformClick();

                Assert.Equal(2, form.tbJobs.TabPages.Count);
                Assert.Equal("Programator Java", form.tbJobs.SelectedTab.Text);
                // Single means this visit is the only one recorded during the test.
                Assert.Equal(url, Globals.VisitedJobs.Single().JobUrl);
            }
        }
    }
}
