using System.Collections.Generic;

namespace Open.Yp.Request
{
    /// <summary>
    /// 删除相册请求类
    /// </summary>
    public class YpAlbumsDeleteRequest : YpRequest
    {
        public string Album_Id { get; set; }

        /// <summary>
        /// album_id is always added, even when null.
        /// </summary>
        public override IDictionary<string, string> GetParameters()
        {
            var parameters = base.GetParameters();
            parameters.Add("album_id", Album_Id);
            return parameters;
        }
    }

    /// <summary>
    /// 设置相册照片请求类
    /// </summary>
    public class YpAlbumsEditPhotosRequest : YpRequest
    {
        public string Album_Id { get; set; }

        /// <summary>
        /// （必须）相册的照片id列表，按此顺序，多个照片ID之间用逗号（,）分隔
        /// </summary>
        public IList<string> Photo_Ids { get; set; }

        /// <summary>
        /// album_id is always added. The ids are joined with commas: ["3","7"] gives "3,7".
        /// </summary>
        public override IDictionary<string, string> GetParameters()
        {
            var parameters = base.GetParameters();
            parameters.Add("album_id", Album_Id);
            parameters.Add("photo_ids", string.Join(",", Photo_Ids));
            return parameters;
        }
    }
}
