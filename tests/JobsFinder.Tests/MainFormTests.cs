using JobsFinder.BusinessEntities;
using Xunit;

namespace JobsFinder.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void ClosingTheMainWindowSavesTheVisitedJobs()
        {
            using (JobSitesStart.InitializeGlobals())
            {
                MainForm mainForm = new MainForm();
                mainForm.Show();
                Globals.VisitedJobs.AddVisitedJob(GridTests.NewJob("Programator Java", "http://127.0.0.1:1/job/1", ""), 30);
                mainForm.Close();

                VisitedJobs saved = new VisitedJobs();
                saved.Load(30);
                Assert.Equal("Programator Java", Assert.Single(saved).JobTitle);
            }
        }
    }
}
