/*
 * Plain data for a domain with a key, two names and a list of Mapping entries, shaped for
 * XmlSerializer so GenericDomains can read it from GenericDomains.xml.
 */
using System;
using System.Collections.Generic;

namespace JobsFinder.BusinessEntities
{
    [Serializable]
    public class GenericDomain
    {
        #region Fields
        
        private int key;
        private List<Mapping> mappings;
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
        private string nameEn = string.Empty;
        #endregion
        #region Public Read-Write Properties
        
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public string NameEn
        {
            get { return nameEn; }
            set { nameEn = value; }
        }
        public List<Mapping> Mappings
        {
            get { return mappings; }
            set { mappings = value; }
        }
        #endregion
        #region Constructors
        
        public GenericDomain()
        {
            // Creating the list here means Mappings is non-null right after construction.
            Mappings = new List<Mapping>();
        }
        #endregion
    }
}
