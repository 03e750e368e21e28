using System;
using System.Xml.Serialization;

namespace Open.Yp.Response
{
    /// <summary>
    /// A user. The bandwidth attributes, in bytes, come only with the upload status.
    /// </summary>
    [Serializable]
    public class User
    {
        [XmlAttribute(AttributeName = "id")]
        public string Id { get; set; }
        [XmlAttribute(AttributeName = "username")]
        public string UserName { get; set; }
        [XmlAttribute(AttributeName = "bandwidthmax")]
        public string BandwidthMax { get; set; }
        [XmlAttribute(AttributeName = "bandwidthused")]
        public string BandwidthUsed { get; set; }
    }
}
