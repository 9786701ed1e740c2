/*
 * Checks the history window against jobs recorded through Globals.VisitedJobs: the grid lists each
 * visited job, the first tab's caption ends with the count, and opening a row's details adds a tab
 * named after that row's job title.
 */
using System.Windows.Forms;
using JobsFinder.BusinessEntities;
using JobsFinder.Controls;
using Xunit;

namespace JobsFinder.Tests
{
    public class JobsHistoryTests
    {
        [Fact]
        public void JobsHistoryShowsTheVisitedJobsAndOpensTheirDetails()
        {
            using (JobSitesStart.InitializeGlobals())
            {
                // Both jobs are recorded before the form is built, so the grid's two rows can only
                // come from the history the form reads.
                Globals.VisitedJobs.AddVisitedJob(GridTests.NewJob("Programator Java", "http://127.0.0.1:1/job/1", ""), 30);
                Globals.VisitedJobs.AddVisitedJob(GridTests.NewJob("Contabil", "http://127.0.0.1:1/job/2", ""), 30);
                using (JobsHistoryForm form = new JobsHistoryForm(JobListOpenModes.HistoryMode))
                {
                    form.Show();
                    TabControl tabs = (TabControl)form.Controls["tbJobs"];
                    Assert.Equal(2, form.dg.Rows.Count);
                    Assert.EndsWith("( 2 )", tabs.TabPages[0].Text);

                    form.dg.ClearSelection();
                    form.dg.Rows[0].Selected = true;
                    form.dg.mnuGrid.Items["mnuJobDetails"].PerformClick();
                    // A second click on the same selected row must not add another tab: two pages
                    // are expected, the list and one detail.
                    form.dg.mnuGrid.Items["mnuJobDetails"].PerformClick();
                    Assert.Equal(2, tabs.TabPages.Count);
                    Assert.Equal(form.dg.Rows[0].Cells["JobTitle"].Value, tabs.TabPages[1].Text);
                }
            }
        }
    }
}
