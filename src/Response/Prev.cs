/*
 * The XML shape of the previous photo in a context. Its attributes mirror Next, and every value is
 * kept as a string.
 */
using System;

namespace Open.Yp.Response
{
    [Serializable]
    public class Prev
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
        /// Lowercase "filename", matching Next but not PhotoEle's "fileName".
        /// </summary>
        [System.Xml.Serialization.XmlAttribute(AttributeName = "filename")]
        public string FileName { get; set; }
    }
}
