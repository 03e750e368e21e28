using System;

namespace Open.Yp.Response
{
    /// <summary>
    /// Reads the &lt;context&gt; child element. The root element name comes from the reply at parse
    /// time.
    /// </summary>
    [Serializable]
    public class YpPhotosGetContextResponse : YpResponse
    {
        [System.Xml.Serialization.XmlElement(ElementName = "context")]
        public Context Context { get; set; }
    }
}
