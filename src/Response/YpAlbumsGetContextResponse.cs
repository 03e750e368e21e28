/*
 * A response that reads a context element into Context. XmlSerializer does not need the
 * Serializable attribute that its siblings carry.
 */
namespace Open.Yp.Response
{
    /// <summary>
    /// 获得相册的上下文回应类
    /// </summary>
    public class YpAlbumsGetContextResponse : YpResponse
    {
        [System.Xml.Serialization.XmlElement(ElementName="context")]
        public Context Context { get; set; }
    }
}
