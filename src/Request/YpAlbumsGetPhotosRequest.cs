/*
 * Builds parameters for listing an album's contents. album_id is always added, while page and
 * per_page are added only when set. The values are strings passed along unchecked, so "0" or "abc"
 * would be sent as is.
 */
using System.Collections.Generic;

namespace Open.Yp.Request
{
    /// <summary>
    /// 获得相册下资源的接口类
    /// </summary>
    public class YpAlbumsGetPhotosRequest : YpRequest
    {
        public string Album_Id { get; set; }
        /// <summary>
        /// （可选）页大小，表示向返回结果页中包括多少图片项。
        /// </summary>
        public string Per_Page { get; set; }

        /// <summary>
        /// （可选）页码，表示第几页
        /// </summary>
        public string Page { get; set; }

        public override IDictionary<string, string> GetParameters()
        {
            var parameters = base.GetParameters();
            parameters.Add("album_id", Album_Id);
            if (!string.IsNullOrEmpty(Page))
            {
                parameters.Add("page", Page);
            }
            if (!string.IsNullOrEmpty(Per_Page))
            {
                parameters.Add("per_page", Per_Page);
            }
            return parameters;
        }
    }
}
