namespace Sydalix
{
    using System.IO;
    using System.Xml.Serialization;

    /// <summary>
    /// Reads and writes an object of type T as an XML file.
    /// </summary>
    public static class ObjectXMLSerializer<T> where T : class
    {
        public static T Load(string path)
        {
            using (FileStream stream = File.OpenRead(path))
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
        }

        public static void Save(T obj, string path)
        {
            using (FileStream stream = File.Create(path))
                new XmlSerializer(typeof(T)).Serialize(stream, obj);
        }
    }
}
