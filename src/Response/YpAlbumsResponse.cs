/*
 * Album reply shapes, each read from elements beside stat. The two paged listings extend YpPage,
 * so they also carry page, pages, perpage and total. The edit and remove replies add nothing to
 * the base reply.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Open.Yp.Response
{
    #region 相册 API

    /// <summary>
    /// 创建相册，返回新相册
    /// </summary>
    [Serializable]
    public class YpAlbumsCreateResponse : YpResponse
    {
        /// <summary>
        /// The new album comes back as a single album element.
        /// </summary>
        [XmlElement("album")]
        public Album Album { get; set; }
    }
    /// <summary>
    /// 设置相册照片
    /// </summary>
    public class YpAlbumsEditPhotosResponse : YpResponse { }
    /// <summary>
    /// 删除相册照片引用关系
    /// </summary>
    public class YpAlbumsRemovePhotoResponse : YpResponse { }
    /// <summary>
    /// 获得相册上下文（上一张）
    /// </summary>
    [Serializable]
    public class YpAlbumsGetContextPrevResponse : YpResponse
    {
        /// <summary>
        /// The context element holds the neighbouring photos.
        /// </summary>
        [XmlElement(ElementName = "context")]
        public Context Context { get; set; }
    }
    /// <summary>
    /// 用户的相册列表
    /// </summary>
    [Serializable]
    public class YpAlbumsGetListResponse : YpPage
    {
        /// <summary>
        /// An albums wrapper holding one album element per entry, unlike the single album element
        /// below.
        /// </summary>
        [XmlArray("albums")]
        [XmlArrayItem("album")]
        public List<Album> AlbumList { get; set; }
    }
    /// <summary>
    /// 相册及其照片
    /// </summary>
    [Serializable]
    public class YpAlbumsGetPhotosResponse : YpPage
    {
        /// <summary>
        /// This album element also carries its photos, which the example reads through PhotoList.
        /// </summary>
        [XmlElement("album")]
        public Album Album { get; set; }
    }

    #endregion
}
