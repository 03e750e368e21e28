using System;
namespace Open.Yp.Response
{
    [Serializable]
    public class YpPhotosGetContextPrevResponse : YpResponse
    {
        /// <summary>
        /// Reads the &lt;context&gt; child element.
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "context")]
        public Context Context { get; set; }
    }
}
