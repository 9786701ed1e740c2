/*
 * Holds one site's code and name for a search interval, tagged with that site's SiteId.
 */
using System.Resources;

namespace JobsFinder.BusinessEntities
{
    public class SiteSearchInterval
    {
        #region Fields
        private string id = string.Empty;
        private string name = string.Empty;
        private SiteId siteId;
        #endregion

        #region Public Read-Write Properties
        
        public string Id
        {
            get { return id; }
            set { id = value; }
        }
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public SiteId SiteId
        {
            get { return siteId; }
            set { siteId = value; }
        }
        #endregion
        #region Public Methods
        
        public SiteSearchInterval Clone()
        {
            // Copies Id, Name and SiteId into a new object; strings are immutable and SiteId is an
            // enum, so the copy shares nothing mutable.
            return new SiteSearchInterval{Id=Id, Name=Name, SiteId=this.SiteId};
        }
        #endregion
    }
}
