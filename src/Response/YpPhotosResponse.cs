using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Open.Yp.Response
{
    #region 图片管理 API

    /// <summary>
    /// 搜索图片
    /// </summary>
    public partial class YpPhotosSearchResponse : YpPage { }
    /// <summary>
    /// 上载图片
    /// </summary>
    public class YpPhotosUploadResponse : YpResponse { }
    /// <summary>
    /// 设置照片信息
    /// </summary>
    public partial class YpPhotosSetMetaResponse : YpResponse { }
    /// <summary>
    /// 删除图片
    /// </summary>
    public class YpPhotosDeleteResponse : YpResponse { }
    /// <summary>
    /// 获取图片信息
    /// </summary>
    public class YpPhotosGetInfoResponse : YpResponse
    {
        [XmlElement("photo")]
        public PhotoEle Photo { get; set; }
    }
    /// <summary>
    /// 获取所有图片尺寸
    /// </summary>
    [Serializable]
    public class YpPhotosGetSizesResponse : YpResponse 
    {
        /// <summary>
        /// 返回图片的大小
        /// </summary>
        [XmlArray("sizes")]
        [XmlArrayItem("size")]
        public List<Size> SizeList { get; set; }
     }
    /// <summary>
    /// 获取图片上下文（同获取图片下一张）
    /// </summary>
    public partial class YpPhotosGetContextNextResponse : YpResponse { }
    /// <summary>
    /// 获取图片上下文（同获取图片上一张）
    /// </summary>
    public partial class YpPhotosGetContextPrevResponse : YpResponse { }
    /// <summary>
    /// 获得用户不在相册中的照片（分页，同搜索图片）
    /// </summary>
    [Serializable]
    public class YpPhotosGetNotInAlbumResponse : YpPage
    {
        [XmlElement(ElementName = "result")]
        public Result Result { get; set; }
    }


    #endregion
}
