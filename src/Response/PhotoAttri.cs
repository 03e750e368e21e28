using System;
using System.Xml.Serialization;

namespace Open.Yp.Response
{
    /// <summary>
    /// An uploaded photo in an upload reply.
    /// </summary>
    [Serializable]
    public class PhotoAttri
    {
        [XmlAttribute(AttributeName = "id")]
        public string Id { get; set; }
    }
}
