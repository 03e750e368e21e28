using System;
using System.Xml.Serialization;

namespace Open.Yp.Response
{
    /// <summary>
    /// When a photo was taken and uploaded, in unix seconds as the reply gives them.
    /// </summary>
    [Serializable]
    public class Dates
    {
        [XmlAttribute(AttributeName = "taken")]
        public string Taken { get; set; }
        [XmlAttribute(AttributeName = "uploaded")]
        public string Uploaded { get; set; }
    }
}
