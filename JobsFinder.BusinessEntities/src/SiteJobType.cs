/*
 * Holds one site's code for a job type, such as the Id values JobTypes.Load assigns, together with
 * a name and the site's SiteId.
 */
namespace JobsFinder.BusinessEntities
{
    public class SiteJobType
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
        
        public SiteJobType Clone()
        {
            // Copies the members one by one; with only strings and an enum value, nothing mutable
            // is shared.
            return new SiteJobType { Id = Id, Name = Name, SiteId = this.SiteId };
        }
        #endregion
    }
}
