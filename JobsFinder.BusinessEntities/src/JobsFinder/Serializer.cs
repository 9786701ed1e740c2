/*
 * Writes an object to an XML file and reads it back with XmlSerializer for the static type T;
 * saving overwrites any existing file.
 */
using System.IO;
using System.Xml.Serialization;

namespace JobsFinder
{
    static class Serializer
    {
        #region Public Methods

        public static void Save<T>(T obj, string path)
        {
            using (StreamWriter sw = new StreamWriter(path, false))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(T));
                serializer.Serialize(sw, obj);
            }
        }
        public static T Load<T>(string path)
        {
            object tempObj = null;
            if (File.Exists(path))
            {
                using (StreamReader sr = new StreamReader(path))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(T));
                    tempObj = serializer.Deserialize(sr);
                }
            }
            // A missing file returns default(T), which is null for the list types the callers use.
            return (T)tempObj;
        }
        #endregion
    }
}
