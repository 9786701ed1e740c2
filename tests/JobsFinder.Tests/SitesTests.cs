/*
 * Checks the five site parsers and the shared lookup data against the local test sites. Each
 * parser must return exactly the titles JobSitesStart expects for a city and keyword, tag every
 * job with its own site and report Done. The other tests cover how site options are grouped under
 * domains and locations, that loading finishes with one site down, and that switching the culture
 * renames the job types.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using JobsFinder.BusinessEntities;
using Xunit;

namespace JobsFinder.Tests
{
    public class SitesTests
    {
        [Fact]
        public void EachParserReturnsExactlyTheMatchingJobsAcrossPagesThenStops()
        {
            using (JobSitesStart.InitializeGlobals())
            {
                JobsFilter filter = JobSitesStart.Filter("programator", "Bucuresti");
                // One parser per site, each given its site's URL from Globals.Sites indexed by
                // SiteId.
                SiteParser[] parsers = { new MyJobParser(Globals.Sites[(int)SiteId.MyJob].Url), new eJobsParser(Globals.Sites[(int)SiteId.eJobs].Url),
                    new romJobParser(Globals.Sites[(int)SiteId.romjob].Url), new wowjobParser(Globals.Sites[(int)SiteId.Wowjob].Url), new hipoParser(Globals.Sites[(int)SiteId.Hipo].Url) };
                foreach (SiteParser parser in parsers)
                {
                    // Each site names the same city by its own id, taken from the filter's
                    // location.
                    string cityId = filter.Location.SiteLocations.Single(l => l.SiteId == parser.SiteId).Id;
                    List<string> expected = JobSitesStart.ExpectedTitles(parser.SiteId, cityId, "programator");
                    List<Job> jobs = JobSitesStart.Search(parser, filter);

                    // Done shows the parser stopped after its last page instead of asking for
                    // more.
                    Assert.True(parser.Done, parser.SiteId + " did not stop");
                    Assert.Equal(expected, jobs.Select(j => j.JobTitle).OrderBy(t => t).ToList());
                    Assert.All(jobs, j => Assert.Equal(Globals.Sites[(int)parser.SiteId].Name, j.JobSite));
                    // Every job link must sit under its own site's address followed by a slash.
                    Assert.All(jobs, j => Assert.StartsWith(Globals.Sites[(int)parser.SiteId].Url + "/", j.JobUrl));
                }
                // More than five matches are expected on MyJob, so the comparison covers several
                // results.
                Assert.True(JobSitesStart.ExpectedTitles(SiteId.MyJob, "bucuresti", "programator").Count > 5);

                // Two hipo domains: the later page is the last posted search's, read once.
                filter = JobSitesStart.Filter("", "Bucuresti");
                // The domain list is emptied, so only the two domains added next are searched.
                filter.Domains.Clear();
                filter.Domains.Add(Globals.Domains.Find(d => d.Name == "Vanzari").Clone());
                filter.Domains.Add(Globals.Domains.Find(d => d.Name == "IT").Clone());
                Assert.Equal(JobSitesStart.ExpectedTitles(SiteId.Hipo, "101", ""),
                    JobSitesStart.Search(new hipoParser(Globals.Sites[(int)SiteId.Hipo].Url), filter).Select(j => j.JobTitle).OrderBy(t => t));
            }
        }

        [Fact]
        public void SiteOptionsGoUnderTheirMappingAndUnknownOnesUnderAltele()
        {
            using (JobSitesStart.InitializeGlobals())
            {
                Domain it = Globals.Domains.Single(d => d.Name == "IT");
                // IT's id on each site in SiteId order: MyJob 3, eJobs 1, RomJob 1, WowJob 11,
                // Hipo 31.
                Assert.Equal(new[] { "3", "1", "1", "11", "31" }, it.SiteDomains.OrderBy(s => s.SiteId).Select(s => s.Id));
                Domain all = Globals.Domains.Single(d => d.Name == "Toate");
                // Toate has an empty id on all five sites.
                Assert.Equal(5, all.SiteDomains.Count(s => s.Id == string.Empty));
                // An option that no mapping covers, such as Agricultură, lands under Altele.
                Assert.Contains(Globals.Domains.Single(d => d.Name == "Altele").SiteDomains, s => s.Name == "Agricultură");
                Location bucuresti = Globals.Locations.Single(l => l.Name == "Bucuresti");
                Assert.Contains(bucuresti.SiteLocations, s => s.SiteId == SiteId.MyJob && s.Id == "bucuresti" && s.Name == "București");
                Assert.Contains(bucuresti.SiteLocations, s => s.SiteId == SiteId.romjob && s.Name == "Bucharest");
                Assert.Contains(Globals.Locations.Single(l => l.Name == "Altele").SiteLocations, s => s.Name == "Sibiu");
            }
        }

        [Fact]
        public void InitializeDataCompletesWithOneSiteDown()
        {
            // Started with the WowJob site down: loading must still finish, with no WowJob options
            // and with Hipo's options present.
            using (JobSitesStart.InitializeGlobals((int)SiteId.Wowjob))
            {
                Assert.True(Globals.DataInitalized);
                Assert.DoesNotContain(Globals.Domains.SelectMany(d => d.SiteDomains), s => s.SiteId == SiteId.Wowjob);
                Assert.Contains(Globals.Domains.SelectMany(d => d.SiteDomains), s => s.SiteId == SiteId.Hipo);
            }
        }

        [Fact]
        public void SwitchingTheLanguageRenamesTheJobTypes()
        {
            using (JobSitesStart.InitializeGlobals())
            {
                Assert.Equal("Full Time", Globals.JobTypes[1].Name);
                Globals.Culture = new CultureInfo("ro-RO");
                Globals.LoadDataByLanguage();
                Assert.Equal("Norma intreaga", Globals.JobTypes[1].Name);
                Assert.Equal("Fisier", Globals.ResourceManager.GetString("mnuFile_Text"));
                // Put back to en-US because Globals is shared by the whole process and later tests
                // expect English names.
                Globals.Culture = new CultureInfo("en-US");
                Globals.LoadDataByLanguage();
            }
        }
    }
}
