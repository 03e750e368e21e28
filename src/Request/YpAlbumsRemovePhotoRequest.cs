/*
 * Identifies the photo to take out of an album. Both ids are added as form fields on every call,
 * null or not, after whatever the base request supplies.
 */
using System.Collections.Generic;
using Open.Yp.Util;


namespace Open.Yp.Request
{
    public class YpAlbumsRemovePhotoRequest : YpRequest
    {
        /// <summary>
        /// (必须)相册ID
        /// </summary>
        public string Album_Id { get; set; }

        /// <summary>
        /// (必须)照片ID
        /// </summary>
        public string Photo_Id { get; set; }

        /// <summary>
        /// 添加业务参数
        /// </summary>
        /// <returns></returns>
        public override IDictionary<string, string> GetParameters()
        {
            IDictionary<string, string> parameters = base.GetParameters();
            parameters.Add("album_id", Album_Id);
            parameters.Add("photo_id", Photo_Id);
            return parameters;
        }
    }
}
