/*
 * Round-trips three stored entities through their files in a temporary folder: a search filter
 * through filters.xml, site accounts through accounts.xml, and the visited-jobs history. Each test
 * builds and saves with one instance, then loads into a fresh one and checks what came back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using JobsFinder.BusinessEntities;
using Xunit;

namespace JobsFinder.Tests
{
    public class EntitiesTests
    {
        [Fact]
        public void SavedFilterRoundTripsThroughFiltersXml()
        {
            using (TempFolder folder = new TempFolder())
            {
                List<Site> sites = TempFolder.Sites();
                JobTypes jobTypes = new JobTypes(StringResEN.ResourceManager, sites);
                jobTypes.Load();
                CareerLevels careerLevels = new CareerLevels(StringResEN.ResourceManager, sites);
                careerLevels.Load();
                SearchIntervals searchIntervals = new SearchIntervals(StringResEN.ResourceManager, sites);
                searchIntervals.Load();
                // Load is given these hand-built lists, and the domain and location names checked
                // below come from them.
                List<Domain> domains = new List<Domain> { new Domain { Key = 1, Name = "IT" }, new Domain { Key = 2, Name = "Vanzari" } };
                List<Location> locations = new List<Location> { new Location { Key = 1, Name = "Bucuresti" }, new Location { Key = 2, Name = "Cluj" } };

                JobsFilter filter = new JobsFilter("java cluj", sites);
                filter.Keyword = "java";
                filter.Domains.Add(domains[1].Clone());
                filter.Location = locations[1].Clone();
                filter.JobType = jobTypes[2].Clone();
                filter.CareerLevel = careerLevels[3].Clone();
                filter.SearchInterval = searchIntervals[4].Clone();
                filter.WowJobYN = true;
                filter.AlertYN = true;
                // Save writes filters.xml into the folder passed here, which the assertion below
                // checks.
                JobsFilters filters = new JobsFilters(sites, folder.Path);
                filters.Add(filter);
                filters.Save();

                Assert.True(File.Exists(Path.Combine(folder.Path, "filters.xml")));
                JobsFilters loaded = new JobsFilters(sites, folder.Path);
                loaded.Load(domains, locations, searchIntervals, jobTypes, careerLevels);
                JobsFilter back = Assert.Single(loaded);
                Assert.Equal("java cluj", back.Name);
                Assert.Equal("java", back.Keyword);
                Assert.Equal("Vanzari", Assert.Single(back.Domains).Name);
                Assert.Equal("Cluj", back.Location.Name);
                // The job type, career level and search interval picked at indexes 2, 3 and 4 are
                // expected back with keys 2, 3 and 4.
                Assert.Equal(new[] { 2, 3, 4 }, new[] { back.JobType.Key, back.CareerLevel.Key, back.SearchInterval.Key });
                Assert.True(back.WowJobYN && back.AlertYN);
                // Flags never set on the saved filter must load back as false.
                Assert.False(back.MyJobYN || back.HipoYN);
                // A fresh filter that shares only the name counts as already present.
                Assert.True(loaded.AlreadyExists(new JobsFilter("java cluj", sites)));
            }
        }

        [Fact]
        public void AccountsAreStoredEncryptedAndReadBackPlain()
        {
            using (new TempFolder())
            {
                List<Site> sites = TempFolder.Sites();
                Accounts accounts = new Accounts();
                accounts.Load(sites);
                // Load is expected to yield five accounts for these sites.
                Assert.Equal(5, accounts.Count);
                accounts[1].User = "ana";
                accounts[1].Password = "s3cret-pass";
                accounts.Save();

                // accounts.xml is read by a relative path, from the current working folder; the
                // password must not appear in it as text, though Load gives it back in plain.
                Assert.DoesNotContain("s3cret-pass", File.ReadAllText("accounts.xml"));
                Accounts loaded = new Accounts();
                loaded.Load(sites);
                Assert.Equal("ana", loaded[1].User);
                Assert.Equal("s3cret-pass", loaded[1].Password);
                // An account whose password was never set reads back as an empty string, not null.
                Assert.Equal(string.Empty, loaded[0].Password);
            }
        }

        [Fact]
        public void VisitedJobsDropEntriesOlderThanTheDaysOfHistory()
        {
            using (new TempFolder())
            {
                VisitedJobs visited = new VisitedJobs();
                Job old = new Job("Old", "A", "Cluj", "01.01.2026", "http://x/1", "", "MyJob", "No", "");
                // The visit is backdated ten days, past the five-day history that Load is given
                // below.
                old.VisitedDate = DateTime.Now.AddDays(-10).ToString("dd.MM.yyyy HH:mm");
                visited.Add(old);
                visited.AddVisitedJob(new Job("New", "B", "Iasi", "01.01.2026", "http://x/2", "", "MyJob", "No", ""), 5);
                // With zero days of history this job is expected not to survive the save and load.
                visited.AddVisitedJob(new Job("Off", "C", "Iasi", "01.01.2026", "http://x/3", "", "MyJob", "No", ""), 0);
                visited.Save();

                VisitedJobs loaded = new VisitedJobs();
                // Loading with five days drops the ten-day-old entry, leaving only "New".
                loaded.Load(5);
                Assert.Equal("New", Assert.Single(loaded).JobTitle);
            }
        }
    }
}
