/*
 * The XML shape of the next photo in a context. All nine values are string attributes, including
 * the owner, title and the storage location parts bucket, key, host, dir and filename. Prev has
 * the same attribute set in a separate class.
 */
using System;

namespace Open.Yp.Response
{
    [Serializable]
    public class Next
    {
        [System.Xml.Serialization.XmlAttribute(AttributeName = "id")]
        public string Id { get; set; }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "owner")]
        public string Owner { get; set; }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "ownername")]
        public string OwnerName { get; set; }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "title")]
        public string Title { get; set; }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "bucket")]
        public string Bucket { get; set; }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "key")]
        public string Key { get; set; }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "host")]
        public string Host { get; set; }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "dir")]
        public string Dir { get; set; }

        /// <summary>
        /// The attribute name is lowercase "filename". XML names are case-sensitive, so "fileName"
        /// would leave this property null.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute(AttributeName = "filename")]
        public string FileName { get; set; }
    }
}
