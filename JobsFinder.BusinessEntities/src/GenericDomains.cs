/*
 * Reads the generic domains from GenericDomains.xml, a path relative to the current directory, and
 * appends them to this list.
 */
using System;
using System.Collections.Generic;

namespace JobsFinder.BusinessEntities
{
    [Serializable]
    public class GenericDomains : List<GenericDomain>
    {
        #region Public Methods

        public void Load()
        {
            string filePath = "GenericDomains.xml";
            GenericDomains domains = null;
            try
            {
                domains = Serializer.Load<GenericDomains>(filePath);
                // Serializer.Load returns null when the file is missing, so an absent file leaves
                // the list unchanged.
                if (domains != null)
                {
                    this.AddRange(domains);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
