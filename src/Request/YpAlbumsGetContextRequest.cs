using System.Collections.Generic;

namespace Open.Yp.Request
{
    /// <summary>
    ///     获得相册上下文请求类
    /// </summary>
    public class YpAlbumsGetContextRequest : YpRequest
    {
        public string Album_Id { get; set; }

        public string Photo_Id { get; set; }

        /// <summary>
        /// Both album_id and photo_id are always added, whether or not they are set.
        /// </summary>
        public override IDictionary<string, string> GetParameters()
        {
            var parameters = base.GetParameters();
            parameters.Add("album_id", Album_Id);
            parameters.Add("photo_id", Photo_Id);
            return parameters;
        }
    }

    /// <summary>
    ///     获得相册上下文下一张请求类
    /// </summary>
    public class YpAlbumsGetContextNextRequest : YpAlbumsGetContextRequest
    {
    }
}
