using System;
using System.Xml.Serialization;
using System.IO;

namespace JobsFinder
{
    internal static class Serializer
    {
        public static void Save<T>(T obj, String path)
        {
            // false overwrites any existing file instead of appending to it.
            StreamWriter myWriter = new StreamWriter(path, false);
            XmlSerializer mySerializer = new XmlSerializer(typeof(T));
            mySerializer.Serialize(myWriter, obj);
            myWriter.Close();
        }
        public static T Load<T>(String path)
        {
            Object obj = null;
            // A missing file leaves obj null, so a reference type comes back as null rather than
            // throwing.
            if (File.Exists(path))
            {
                StreamReader myReader = new StreamReader(path);
                XmlSerializer mySerializer = new XmlSerializer(typeof(T));
                obj = mySerializer.Deserialize(myReader);
                myReader.Close();
            }
            return (T)obj;
        }
    }
}
