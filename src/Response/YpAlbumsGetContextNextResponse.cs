/*
 * A response whose one added field reads a context element into Context.
 */
using System;

namespace Open.Yp.Response
{
    [Serializable]
    public class YpAlbumsGetContextNextResponse : YpResponse
    {
        [System.Xml.Serialization.XmlElement(ElementName = "context")]
        public Context Context { get; set; }
    }
}
