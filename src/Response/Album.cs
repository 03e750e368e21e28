/*
 * XML mapping for one album. Id, owner, ownername and the photo count come from attributes; title,
 * description and cover come from child elements. The photo list is built from photo items inside
 * a photos element.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Open.Yp.Response
{
    [Serializable]
    public class Album
    {
        [XmlAttribute(AttributeName = "id")]
        public string Id { get; set;}
        [XmlAttribute(AttributeName = "owner")]
        public string Owner { get; set; }
        [XmlAttribute(AttributeName = "ownername")]
        public string OwnerName { get; set; }
        /// <summary>
        /// Photos is an int, so a non-numeric photos attribute makes XmlSerializer throw during
        /// deserialization.
        /// </summary>
        [XmlAttribute(AttributeName = "photos")]
        public int Photos { get; set; }
        [XmlElement(ElementName = "title")]
        public string Title { get; set; }
        [XmlElement(ElementName = "description")]
        public string Description { get; set; }
        [XmlElement(ElementName = "cover")]
        public Cover Cover { get; set; }
        // 返回相册的照片列表
        [XmlArray("photos")]
        [XmlArrayItem("photo")]
        public List<PhotoEle> PhotoList { get; set; }
    }
}
