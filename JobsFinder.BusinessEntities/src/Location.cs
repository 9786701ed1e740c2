/*
 * Describes a location by key and name plus per-site entries, ordered by name and deep-copied with
 * Clone. JobsFilter saves a Location's key and later resolves it against the global list, keeping
 * a clone.
 */
using System;
using System.Collections.Generic;

namespace JobsFinder.BusinessEntities
{
    [Serializable]
    public class Location : IComparable<Location>
    {
        #region Fields
        
        private int key;
        private List<SiteLocation> siteLocations;
        #endregion
        #region Constructors
        
        public Location()
        {
            // Creating the list here lets Clone add site entries without a null check.
            SiteLocations = new List<SiteLocation>();
        }
        #endregion
        #region Public Read-Write Properties
        
        public int Key
        {
            get { return key; }
            set { key = value; }
        }
        #endregion
        #region Fields
        
        private string name = string.Empty;
        #endregion
        #region Public Read-Write Properties
        
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public List<SiteLocation> SiteLocations
        {
            get { return siteLocations; }
            set { siteLocations = value; }
        }
        #endregion
        #region Public Methods
        
        public int CompareTo(Location location)
        {
            // Orders by Name alone, using the culture-aware comparison. Key is ignored, so two
            // locations with equal names compare as 0.
            return Name.CompareTo(location.Name);
        }
        public Location Clone()
        {
            Location location = new Location();
            location.Key = Key;
            location.Name = Name;
            SiteLocation newSiteLocation = null;
            // Each SiteLocation is copied by its own Clone into the copy's new list.
            foreach(SiteLocation siteLocation in SiteLocations)
            {
                newSiteLocation = siteLocation.Clone();
                location.SiteLocations.Add(newSiteLocation);
            }
            return location;
        }
        #endregion
    }
}
