using System;
using System.IO;
using System.Xml.Serialization;

namespace sureSight.VideoView
{
    /// <summary>
    /// Writes an object of type T to an XML file and reads it back. The extra types are handed to
    /// the XmlSerializer as known types, for members declared as object or as a base class.
    /// </summary>
    public static class ObjectXMLSerializer<T> where T : class
    {
        public static void Save(T serializableObject, string path, params Type[] extraTypes)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T), extraTypes);
            using (StreamWriter writer = new StreamWriter(path))
            {
                serializer.Serialize(writer, serializableObject);
            }
        }

        public static T Load(string path, params Type[] extraTypes)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T), extraTypes);
            using (StreamReader reader = new StreamReader(path))
            {
                return (T)serializer.Deserialize(reader);
            }
        }
    }
}
