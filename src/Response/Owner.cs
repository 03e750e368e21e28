using System;
using System.Xml.Serialization;

namespace Open.Yp.Response
{
    /// <summary>
    /// The user a photo belongs to.
    /// </summary>
    [Serializable]
    public class Owner
    {
        [XmlAttribute(AttributeName = "id")]
        public string Id { get; set; }
        [XmlAttribute(AttributeName = "username")]
        public string UserName { get; set; }
    }
}
