/*
 * Writes any object to a file as XML, overwriting the file in the given encoding. The empty
 * namespace pair stops xmlns:xsi and xmlns:xsd from being added to the root element.
 */
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace DrasaRia.BarCodeComm
{
    /// <summary>
    /// 对象序列化为XML文件
    /// </summary>
    public class XmlUtils
    {
        public void Save(object obj, string filePath, Encoding encoding)
        {
            XmlSerializer serializer = new XmlSerializer(obj.GetType());
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add(string.Empty, string.Empty);
            using (StreamWriter writer = new StreamWriter(filePath, false, encoding))
            {
                serializer.Serialize(writer, obj, ns);
            }
        }
    }
}
