using System;
using System.Xml.Serialization;

namespace Open.Yp.Response
{
    /// <summary>
    /// 返回相片的相邻照片
    /// </summary>
    [Serializable]
    public partial class YpPhotosGetContextPrevResponse : YpResponse
    {
        /// <summary>
        /// 返回图片的相邻照片
        /// Reads the &lt;context&gt; child element.
        /// </summary>
        [XmlElement(ElementName = "context")]
        public Context Context { get; set; }
        
    }
}
