/*
 * A serializable location entry for one site, holding a string id, a display name and the owning
 * SiteId, with both strings starting empty.
 */
using System;
using System.Xml.Serialization;
using System.Resources;

namespace JobsFinder.BusinessEntities
{
    [Serializable]
    public class SiteLocation
    {
              
        private string id=string.Empty;
        public string Id
        {
            get { return id; }
            set { id = value; }
        }

        private string name=string.Empty;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        private SiteId siteId;
        public SiteId SiteId
        {
            get { return siteId; }
            set { siteId = value; }
        }




        /// <summary>
        /// Returns a separate SiteLocation with the same three values; changing the copy's
        /// properties leaves the original untouched.
        /// </summary>
        public SiteLocation Clone()
        {
            return new SiteLocation
            {
                Id = this.Id,
                Name = this.Name,
                SiteId = this.SiteId

            };
        }
    

       
        public SiteLocation(SiteId siteId, string locationId, string locationName)
        {
            this.SiteId = siteId;
            Id = locationId;
            Name = locationName;
        }

        /// <summary>
        /// Leaves Id and Name as empty strings and SiteId at MyJob, the enum's zero value.
        /// </summary>
        public SiteLocation() { }

    }

}
