/*
 * A serializable domain entry for one site: a string id, a display name and the SiteId it belongs
 * to. Both string fields start empty, so the parameterless constructor yields empty strings, not
 * null.
 */
using System;
using System.Resources;

namespace JobsFinder.BusinessEntities
{
    [Serializable]
    public class SiteDomain
    {
        private string id = string.Empty;
        public string Id
        {
            get { return id; }
            set { id = value; }
        }

        private string name = string.Empty;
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

        public SiteDomain() { }

        public SiteDomain(SiteId siteId, string domainId, string domainName)
        {
            this.SiteId = siteId;
            Id = domainId;
            Name = domainName;
        }

        /// <summary>
        /// Copies the three values into a new object; strings are immutable, so sharing them does
        /// not link the two copies.
        /// </summary>
        public SiteDomain Clone()
        {
            return new SiteDomain
            {
                Id = this.Id,
                Name = this.Name,
                SiteId=this.SiteId
            };
        }
    }

   

}
