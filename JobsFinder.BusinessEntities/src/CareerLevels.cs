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
        /// Rebuilds the fixed list each time it is called, with Key running 0 to 4. The indexes 0,
        /// 1, 3 and 4 follow SiteId order (MyJob, eJobs, wowjob, hipo). Index 2 (romjob) keeps its
        /// default Id, and the sites list needs at least five entries or the indexer throws.
        /// </summary>
        public void Load()
        {
            // Clear first so that calling Load again replaces the entries instead of appending
            // duplicates.
            Clear();
            CareerLevel careerLevel = null;

            careerLevel = new CareerLevel(true, Sites);
            careerLevel.Key = 0;
            careerLevel.Name = ResourceManager.GetString("CareerLevel_All");
            careerLevel.SiteCareerLevels[0].Id = string.Empty;
            careerLevel.SiteCareerLevels[1].Id = string.Empty;
            careerLevel.SiteCareerLevels[3].Id = "0";
            careerLevel.SiteCareerLevels[4].Id = "0";
            Add(careerLevel);

            careerLevel = new CareerLevel(true, Sites);
            careerLevel.Key = 1;
            careerLevel.Name = ResourceManager.GetString("CareerLevel_WithoutExperience");
            careerLevel.SiteCareerLevels[0].Id = "0-0";
            careerLevel.SiteCareerLevels[1].Id = "9";
            careerLevel.SiteCareerLevels[3].Id = "2";
            careerLevel.SiteCareerLevels[4].Id = "Student/Absolvent";
            Add(careerLevel);

            careerLevel = new CareerLevel(true, Sites);
            careerLevel.Key = 2;
            careerLevel.Name = ResourceManager.GetString("CareerLevel_EntryLevel");
            careerLevel.SiteCareerLevels[0].Id = "0-3";
            careerLevel.SiteCareerLevels[1].Id = "3";
            careerLevel.SiteCareerLevels[3].Id = "3";
            careerLevel.SiteCareerLevels[4].Id = "0 - 1 an experienta";
            Add(careerLevel);

            careerLevel = new CareerLevel(true, Sites);
            careerLevel.Key = 3;
            careerLevel.Name = ResourceManager.GetString("CareerLevel_MiddleLevel");
            careerLevel.SiteCareerLevels[0].Id = "3-5";
            careerLevel.SiteCareerLevels[1].Id = "4";
            careerLevel.SiteCareerLevels[3].Id = "4";
            careerLevel.SiteCareerLevels[4].Id = "1 - 5 ani experienta";
            Add(careerLevel);

            careerLevel = new CareerLevel(true, Sites);
            careerLevel.Key = 4;
            careerLevel.Name = ResourceManager.GetString("CareerLevel_SeniorLevel");
            careerLevel.SiteCareerLevels[0].Id = "5-30";
            careerLevel.SiteCareerLevels[1].Id = "5";
            // Index 3 gets "0" here, the same value the "All" entry uses for that site.
            careerLevel.SiteCareerLevels[3].Id = "0";
            careerLevel.SiteCareerLevels[4].Id = "> 5 ani experienta";
            Add(careerLevel);


        }

    }
}
