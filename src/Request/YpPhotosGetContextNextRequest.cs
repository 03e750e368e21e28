/*
 * Two context requests that extend the base parameters. The photo request sends photo_id, and the
 * album request sends album_id and photo_id. Every value is added even when null.
 */
using System.Collections.Generic;

namespace Open.Yp.Request
{
    public class YpPhotosGetContextNextRequest : YpRequest
    {
        public string Photo_Id { get; set; }

        public override IDictionary<string, string> GetParameters()
        {
            var parameters = base.GetParameters();
            parameters.Add("photo_id", Photo_Id);
            return parameters;
        }
    }

    /// <summary>
    ///     获得图相册上下文请求类
    /// </summary>
    public class YpAlbumsGetContextPrevRequest : YpRequest
    {
        public string Album_Id { get; set; }

        public string Photo_Id { get; set; }

        public override IDictionary<string, string> GetParameters()
        {
            var parameters = base.GetParameters();
            parameters.Add("album_id", Album_Id);
            parameters.Add("photo_id", Photo_Id);
            return parameters;
        }
    }
}
