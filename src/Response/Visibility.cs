/*
 * Visibility flags of an item, read from four XML attributes and kept as the raw attribute text
 * rather than parsed into booleans.
 */
using System;
using System.Xml.Serialization;

namespace Open.Yp.Response
{
    [Serializable]
    public class Visibility
    {
        [XmlAttribute(AttributeName = "ispublic")]
        public string IsPublic { get; set; }
        [XmlAttribute(AttributeName = "iscontacts")]
        public string IsContacts { get; set; }
        [XmlAttribute(AttributeName = "isfriends")]
        public string IsFriends { get; set; }
        [XmlAttribute(AttributeName = "isfamily")]
        public string IsFamily { get; set; }
    }
}
