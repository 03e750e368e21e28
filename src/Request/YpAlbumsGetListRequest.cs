/*
 * Names the user whose album list is fetched, with optional paging, as form parameters on top of
 * the base ones.
 */
using System.Collections.Generic;
using Open.Yp.Util;

namespace Open.Yp.Request
{
    public class YpAlbumsGetListRequest : YpRequest
    {
        /// <summary>
        /// 必要参数
        /// 要获取相册列表的用户ID
        /// </summary>
        public string User_Id { get; set; }

        /// <summary>
        /// 可选参数
        /// 每页现实条数
        /// </summary>
        public string Per_Page { get; set; }

        /// <summary>
        /// 可选参数
        /// 当前页码
        /// </summary>
        public string Page { get; set; }

        /// <summary>
        /// 添加业务参数
        /// </summary>
        /// <returns></returns>
        public override IDictionary<string, string> GetParameters()
        {
            IDictionary<string, string> parameters = base.GetParameters();
            // user_id is always added, even when null. page and per_page are strings sent exactly
            // as given and only when non-empty: "2" and "20" go out unchanged, while "" or null
            // leave the key out.
            parameters.Add("user_id", User_Id);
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
