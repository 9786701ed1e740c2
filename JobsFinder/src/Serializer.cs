/*
 * Writes an object of any type to a file as XML and reads it back. Each call builds an
 * XmlSerializer for T, so Save and Load need the same T to round-trip.
 */
using System;
using System.Xml.Serialization;
using System.IO;

namespace JobsFinder
{
    internal static class Serializer
    {
        public static void Save<T>(T obj, String path)
        {
            // Passing false overwrites any existing file instead of appending to it.
            using (StreamWriter myWriter = new StreamWriter(path, false))
            {
                XmlSerializer mySerializer = new XmlSerializer(typeof(T));
                mySerializer.Serialize(myWriter, obj);
            }
        }
        public static T Load<T>(String path)
        {
            Object obj = null;
            // If the file is missing, reading is skipped and obj stays null, so a reference-type T
            // comes back as null.
            if (File.Exists(path))
            {
                using (StreamReader myReader = new StreamReader(path))
                {
                    XmlSerializer mySerializer = new XmlSerializer(typeof(T));
                    obj = mySerializer.Deserialize(myReader);
                }
            }
            return (T)obj;
        }
    }
}
