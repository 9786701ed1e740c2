/*
 * Load fills the collection from the file GenericLocations.xml through Serializer.Load, appending
 * whatever it returns. It does not clear first, so a second call adds the entries again; a null
 * result adds nothing, and exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace JobsFinder.BusinessEntities
{
    [Serializable]
    public class GenericLocations : List<GenericLocation>
    {

        public void Load()
        {
           
            string filePath = "GenericLocations.xml";
            GenericLocations genericLocations = null;
            try
            {
                genericLocations = Serializer.Load<GenericLocations>( filePath );
                if (genericLocations != null)
                {
                    this.AddRange(genericLocations);                    
                }
            }
            catch (Exception err)
            {
                throw err;
            }
        }


       
    }



}
