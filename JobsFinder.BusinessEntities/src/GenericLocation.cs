/*
 * A serializable named location with an integer key and a list of Mapping entries; the constructor
 * starts that list empty, so it is non-null unless a caller replaces it.
 */
using System;
using System.Collections.Generic;

namespace JobsFinder.BusinessEntities
{
    [Serializable]
    public class GenericLocation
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

        private List<Mapping> mappings;
        public List<Mapping> Mappings
        {
            get { return mappings; }
            set { mappings = value; }
        }

        public GenericLocation()
        {
            Mappings = new List<Mapping>();
        }

    }
}
