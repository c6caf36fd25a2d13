/*
 * Extends Dictionary so that XmlSerializer can handle it through IXmlSerializable. Each entry is
 * written as an item element holding a key element and a value element, and their contents come
 * from one XmlSerializer for TKey and one for TValue. Binary serialization goes through the base
 * Dictionary via the protected constructor. WriteXml emits only the items, and ReadXml expects
 * that same layout inside the wrapper element it consumes.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace VALRELIO.Org.ObjectUpdateInterface
{
    /// <summary>
    /// 可序列化（二进制与 XML）的字典，用于组织变化通知的明细信息。
    /// A Dictionary that also serializes to XML (XmlSerializer cannot handle IDictionary):
    /// &lt;item&gt;&lt;key&gt;…&lt;/key&gt;&lt;value&gt;…&lt;/value&gt;&lt;/item&gt; per entry.
    /// </summary>
    [Serializable]
    [XmlRoot("dictionary")]
    public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IXmlSerializable
    {
        public SerializableDictionary()
        {
        }

        /// <summary>
        /// Binary deserialization of a Dictionary subclass needs this streaming constructor; it
        /// hands the stored entries back to Dictionary's own serialization logic.
        /// </summary>
        protected SerializableDictionary(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        XmlSchema IXmlSerializable.GetSchema()
        {
            return null;
        }

        void IXmlSerializable.ReadXml(XmlReader reader)
        {
            XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
            XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));

            // IsEmptyElement has to be read before Read moves off the wrapper element. An empty
            // dictionary element has no end tag, so returning here skips the final ReadEndElement.
            bool isEmpty = reader.IsEmptyElement;
            reader.Read();
            if (isEmpty)
            {
                return;
            }
            reader.MoveToContent();
            // Each pass consumes one whole item element, and MoveToContent skips any whitespace
            // between items. The loop stops at the wrapper's end tag.
            while (reader.NodeType != XmlNodeType.EndElement)
            {
                reader.ReadStartElement("item");
                reader.ReadStartElement("key");
                TKey key = (TKey)keySerializer.Deserialize(reader);
                reader.ReadEndElement();
                reader.ReadStartElement("value");
                TValue value = (TValue)valueSerializer.Deserialize(reader);
                reader.ReadEndElement();
                reader.ReadEndElement();
                // The indexer is used rather than Add, so a key that appears twice keeps its last
                // value instead of throwing.
                this[key] = value;
                reader.MoveToContent();
            }
            reader.ReadEndElement();
        }

        void IXmlSerializable.WriteXml(XmlWriter writer)
        {
            XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
            XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));

            foreach (KeyValuePair<TKey, TValue> pair in this)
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
