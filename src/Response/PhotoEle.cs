/*
 * A photo entry read from XML. The identity and storage location come from attributes (id, bucket,
 * key, host, dir, fileName, originalformat). Owner, visibility, dates, title and description come
 * from child elements, and any child that is missing leaves its property null.
 */
using System;

namespace Open.Yp.Response
{
    /// <summary>
    /// 此类定义的photo对象与Photo类是不一样的，
    /// 其是专门为PhotoList类扩建的，其可以避免与Photos类重叠
    /// </summary>
    [Serializable]
    public class PhotoEle
    {
        [System.Xml.Serialization.XmlAttribute(AttributeName = "id")]
        public string Id { get; set; }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "bucket")]
        public string Bucket { get; set; }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "key")]
        public string Key { get; set; }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "host")]
        public string Host { get; set; }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "dir")]
        public string Dir { get; set; }

        /// <summary>
        /// This expects camel-case "fileName", unlike the lowercase "filename" in Next and Prev. An
        /// attribute spelled differently would be ignored here.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute(AttributeName = "fileName")]
        public string FileName { get; set; }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "originalformat")]
        public string Originalformat { get; set; }

        /// <summary>
        /// owner is read as a nested element, not as the plain string attribute that Next and Prev
        /// use.
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "owner")]
        public Owner Owner { get; set; }

        [System.Xml.Serialization.XmlElement(ElementName = "visibility")]
        public Visibility Visibility { get; set; }

        [System.Xml.Serialization.XmlElement(ElementName = "dates")]
        public Dates Dates { get; set; }

        [System.Xml.Serialization.XmlElement(ElementName = "title")]
        public string Title { get; set; }

        [System.Xml.Serialization.XmlElement(ElementName = "description")]
        public string Description { get; set; }
    }
}
