/*
 * Describes one career level option with a per-site list of SiteCareerLevel entries whose position
 * in the list equals the SiteId they carry. The parameterless constructor only creates the empty
 * list, the two-argument constructor then fills it, and Clone builds a new instance whose list
 * holds each entry's Clone.
 */
using System.Collections.Generic;

namespace JobsFinder.BusinessEntities
{
    public class CareerLevel
    {
        private int key;
        public int Key
        {
            get { return key; }
            set { key = value; }
        }

        private string name = string.Empty;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        private List<SiteCareerLevel> siteCareerLevels;
        private List<Site> Sites { get; set; }
        public List<SiteCareerLevel> SiteCareerLevels
        {
            get { return siteCareerLevels; }
            set { siteCareerLevels = value; }
        }


        
       
        /// <summary>
        /// When InitSiteCareerLevels is false the sites argument is ignored and the list stays
        /// empty. When true, one entry is added per site, with SiteId cast from the loop index
        /// rather than taken from Sites[i].Id; a null sites throws on Count.
        /// </summary>
        public CareerLevel(bool InitSiteCareerLevels, List<Site> sites) : this()
        {
            if (InitSiteCareerLevels)
            {
                Sites = sites;        
                SiteCareerLevel siteCareerLevel = null;
                for (int i = 0; i < Sites.Count; i++)
                {
                    siteCareerLevel = new SiteCareerLevel();
                    siteCareerLevel.SiteId = (SiteId)i;
                    siteCareerLevels.Add(siteCareerLevel);
                }
            }
           
        }

        public CareerLevel()
        {
            SiteCareerLevels = new List<SiteCareerLevel>();
        }

        public CareerLevel Clone()
        {
            CareerLevel careerLevel = new CareerLevel();
            careerLevel.Key = Key;
            careerLevel.Name = Name;
            SiteCareerLevel siteCareerLevelClone = null;
            foreach (SiteCareerLevel siteCareerLevel in SiteCareerLevels)
            {
                siteCareerLevelClone = siteCareerLevel.Clone();
                careerLevel.SiteCareerLevels.Add(siteCareerLevelClone);
            }

            return careerLevel;
        }

    }
   

}
