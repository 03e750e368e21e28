using System;
using System.Xml.Serialization;

namespace Open.Yp.Response
{
    /// <summary>
    /// An album's cover photo.
    /// </summary>
    [Serializable]
    public class Cover
    {
        [XmlAttribute(AttributeName = "id")]
        public string Id { get; set; }
    }
}
