/*
 * XML mappings for photo context replies. The next, previous and plain context responses each read
 * a context element, which holds optional prev and next children. A missing element leaves the
 * property null.
 */
using System;
using System.Xml.Serialization;

namespace Open.Yp.Response
{
    /// <summary>
    /// 返回相片的相邻照片
    /// </summary>
    [System.Serializable]
    public partial class YpPhotosGetContextNextResponse : YpResponse
    {
        /// <summary>
        /// 返回图片的相邻照片
        /// </summary>
        [XmlElement(ElementName = "context")]
        public Context Context { get; set; }
        
    }

    [Serializable]
    public class YpPhotosGetContextResponse : YpResponse
    {
        [System.Xml.Serialization.XmlElement(ElementName = "context")]
        public Context Context { get; set; }
    }

    /// <summary>
    /// Shared by all three context responses; either neighbour is null when its element is absent.
    /// </summary>
    [System.Serializable]
    public class Context
    {
        /// <summary>
        /// 返回前一张
        /// </summary>
        [XmlElement(ElementName = "prev")]
        public Prev Prev { get; set; }

        /// <summary>
        /// 返回后一张
        /// </summary>
        [XmlElement(ElementName = "next")]
        public Next Next { get; set; }
    }
}
