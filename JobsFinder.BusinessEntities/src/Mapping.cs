/*
 * Holds a single name, one entry in a GenericDomain's Mappings list.
 */
using System;

namespace JobsFinder.BusinessEntities
{
    [Serializable]
    public class Mapping
    {
        #region Public Read-Write Properties

        public string Name { get; set; }
        #endregion
    }
}
