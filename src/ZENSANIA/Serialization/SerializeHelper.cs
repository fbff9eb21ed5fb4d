using System.IO;
using System.Xml.Serialization;

namespace ZENSANIA.Serialization
{
    public static class SerializeHelper
    {
        public static T DeserializeXml<T>(string xml)
        {
            using (var reader = new StringReader(xml))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }
    }
}
