/*
 * Builds the fixed set of career level choices and the value each job site expects for them. The
 * constructor only stores the resource manager and the site list. Load then clears the collection
 * and adds one CareerLevel per level, each created with one SiteCareerLevel per site so that list
 * positions match SiteId values. Display names are read from resources on every Load call.
 */
using System.Collections.Generic;
using System.Text;
using System.Resources;


namespace JobsFinder.BusinessEntities
{
    public class CareerLevels : List<CareerLevel>
    {
        private ResourceManager ResourceManager { get; set; }
        private List<Site> Sites { get; set; }

        

        public CareerLevels(ResourceManager resourceManager, List<Site> sites)
        {
            ResourceManager = resourceManager;
            Sites = sites;
        }

        /// <summary>
        /// Rebuilds the fixed list each time it is called, with Key running 0 to 4. Only MyJob,
        /// eJobs, Wowjob and Hipo get values; romjob keeps its default Id, and the sites list needs
        /// at least five entries or the indexer throws.
        /// </summary>
        public void Load()
        {
            // Clearing first means repeated calls replace the entries instead of appending
            // duplicates.
            Clear();
            // Each level gets its own CareerLevel, so the per-site lists are never shared between
            // levels.
            CareerLevel careerLevel = new CareerLevel(true, Sites);
            careerLevel.Key = 0;
            // ResourceManager.GetString looks the name up for the current UI culture and returns
            // null when the key is missing, which would leave Name null.
            careerLevel.Name = ResourceManager.GetString("CareerLevel_All");
            // Indexing by the enum's integer works because the constructor placed the entry for
            // SiteId n at position n; for example SiteId.Wowjob is 3, so the Wowjob value goes
            // into the fourth entry.
            careerLevel.SiteCareerLevels[(int)SiteId.MyJob].Id = string.Empty;
            careerLevel.SiteCareerLevels[(int)SiteId.eJobs].Id = string.Empty;
            careerLevel.SiteCareerLevels[(int)SiteId.Wowjob].Id = "0";
            careerLevel.SiteCareerLevels[(int)SiteId.Hipo].Id = "0";
            Add(careerLevel);

            careerLevel = new CareerLevel(true, Sites);
            careerLevel.Key = 1;
            careerLevel.Name = ResourceManager.GetString("CareerLevel_WithoutExperience");
            careerLevel.SiteCareerLevels[(int)SiteId.MyJob].Id = "0-0";
            careerLevel.SiteCareerLevels[(int)SiteId.eJobs].Id = "9";
            careerLevel.SiteCareerLevels[(int)SiteId.Wowjob].Id = "2";
            // Hipo receives descriptive text instead of a numeric code, stored exactly as given.
            careerLevel.SiteCareerLevels[(int)SiteId.Hipo].Id = "Student/Absolvent";
            Add(careerLevel);

            careerLevel = new CareerLevel(true, Sites);
            careerLevel.Key = 2;
            careerLevel.Name = ResourceManager.GetString("CareerLevel_EntryLevel");
            careerLevel.SiteCareerLevels[(int)SiteId.MyJob].Id = "0-3";
            careerLevel.SiteCareerLevels[(int)SiteId.eJobs].Id = "3";
            careerLevel.SiteCareerLevels[(int)SiteId.Wowjob].Id = "3";
            careerLevel.SiteCareerLevels[(int)SiteId.Hipo].Id = "0 - 1 an experienta";
            Add(careerLevel);

            careerLevel = new CareerLevel(true, Sites);
            careerLevel.Key = 3;
            careerLevel.Name = ResourceManager.GetString("CareerLevel_MiddleLevel");
            careerLevel.SiteCareerLevels[(int)SiteId.MyJob].Id = "3-5";
            careerLevel.SiteCareerLevels[(int)SiteId.eJobs].Id = "4";
            careerLevel.SiteCareerLevels[(int)SiteId.Wowjob].Id = "4";
            careerLevel.SiteCareerLevels[(int)SiteId.Hipo].Id = "1 - 5 ani experienta";
            Add(careerLevel);

            careerLevel = new CareerLevel(true, Sites);
            careerLevel.Key = 4;
            careerLevel.Name = ResourceManager.GetString("CareerLevel_SeniorLevel");
            // MyJob values are two numbers joined by a hyphen, and consecutive levels share an
            // endpoint: 0-3, 3-5, 5-30.
            careerLevel.SiteCareerLevels[(int)SiteId.MyJob].Id = "5-30";
            careerLevel.SiteCareerLevels[(int)SiteId.eJobs].Id = "5";
            // Wowjob gets "0" here, the same value the "All" entry uses for that site.
            careerLevel.SiteCareerLevels[(int)SiteId.Wowjob].Id = "0";
            careerLevel.SiteCareerLevels[(int)SiteId.Hipo].Id = "> 5 ani experienta";
            Add(careerLevel);


        }

    }
}
