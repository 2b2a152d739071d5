/*
 * Lets XmlSerializer save and load a Dictionary through IXmlSerializable, writing each pair as an
 * item element holding key and value elements, each filled by an XmlSerializer for K or V. ReadXml
 * walks those item elements back in, and WriteXml writes them inside the element the caller has
 * already opened.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Elements
{
    /// <summary>
    /// Словарь, который сохраняется XmlSerializer'ом как набор &lt;item&gt;&lt;key/&gt;&lt;value/&gt;&lt;/item&gt;.
    /// </summary>
    public class XmlSerializableDictionary<K, V> : Dictionary<K, V>, IXmlSerializable
    {
        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            XmlSerializer keySerializer = new XmlSerializer(typeof(K));
            XmlSerializer valueSerializer = new XmlSerializer(typeof(V));

            // An empty wrapper element has no end tag, so after stepping past it the method
            // returns; reading on would consume the next sibling.
            bool wasEmpty = reader.IsEmptyElement;
            reader.Read();
            if (wasEmpty)
            {
                return;
            }
            reader.MoveToContent();
            while (reader.NodeType != XmlNodeType.EndElement && reader.NodeType != XmlNodeType.None)
            {
                reader.ReadStartElement("item");
                reader.ReadStartElement("key");
                K key = (K)keySerializer.Deserialize(reader);
                reader.ReadEndElement();
                reader.ReadStartElement("value");
                V value = (V)valueSerializer.Deserialize(reader);
                reader.ReadEndElement();
                // Indexer assignment means a duplicate key keeps the last value instead of
                // throwing, and loaded pairs are added to any already present.
                this[key] = value;
                reader.ReadEndElement();
                reader.MoveToContent();
            }
            // Consumes the wrapper's end tag so the reader stands after this dictionary, where the
            // calling serializer continues.
            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            XmlSerializer keySerializer = new XmlSerializer(typeof(K));
            XmlSerializer valueSerializer = new XmlSerializer(typeof(V));

            foreach (KeyValuePair<K, V> pair in this)
            {
                writer.WriteStartElement("item");
                writer.WriteStartElement("key");
                keySerializer.Serialize(writer, pair.Key);
                writer.WriteEndElement();
                writer.WriteStartElement("value");
                valueSerializer.Serialize(writer, pair.Value);
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
        }
    }
}
