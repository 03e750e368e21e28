/*
 * A shop category read entirely from child elements. Most values stay strings, while sequence,
 * itemCount and level are parsed as long and hasLeaf as bool.
 */
using System;

namespace Open.Yp.Response
{
    /// <summary>
    /// 商店类目对象
    /// </summary>
    [Serializable]
    public class ShopCategory
    {
        [System.Xml.Serialization.XmlElement("categoryId")]
        public string CategoryId { get; set; }

        [System.Xml.Serialization.XmlElement("categoryCode")]
        public string CategoryCode { get; set; }

        /// <summary>
        /// The element name is matched exactly as "Parent_Id", including case.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Parent_Id")]
        public string Parent_Id { get; set; }

        /// <summary>
        /// Text in this element that is not numeric makes XmlSerializer throw, and YpXmlParser then
        /// returns a failed result.
        /// </summary>
        [System.Xml.Serialization.XmlElement("sequence")]
        public long Sequence { get; set; }

        [System.Xml.Serialization.XmlElement("picLink")]
        public string PicLink { get; set; }

        [System.Xml.Serialization.XmlElement("itemCount")]
        public long ItemCount { get; set; }

        [System.Xml.Serialization.XmlElement("level")]
        public long Level { get; set; }

        /// <summary>
        /// Follows xs:boolean rules, which accept "true", "false", "1" or "0".
        /// </summary>
        [System.Xml.Serialization.XmlElement("hasLeaf")]
        public bool HasLeaf { get; set; }

        [System.Xml.Serialization.XmlElement("categoryLink")]
        public string CategoryLink { get; set; }

        [System.Xml.Serialization.XmlElement("desc")]
        public string Desc { get; set; }
    }
}
