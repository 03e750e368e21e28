/*
 * Request types for a single photo: each adds one photo_id parameter to the base request's, and
 * the delete request reuses that parameter set unchanged.
 */
using System.Collections.Generic;

namespace Open.Yp.Request
{
    /// <summary>
    /// 获取图片信息请求类
    /// </summary>
    public class YpPhotosGetInfoRequest : YpRequest
    {
        public string Photo_Id { get; set; }

        public override IDictionary<string, string> GetParameters()
        {
            var parameters = base.GetParameters();
            // Photo_Id is added under its key even when null.
            parameters.Add("photo_id", Photo_Id);
            return parameters;
        }
    }

    /// <summary>
    /// 删除照片请求类，只能删除本用户的照片
    /// </summary>
    public class YpPhotosDeleteRequest : YpPhotosGetInfoRequest
    {
    }

    /// <summary>
    /// 获得图片上下文请求类，参数同下一张
    /// </summary>
    public class YpPhotosGetContextRequest : YpPhotosGetContextNextRequest
    {
    }
}
