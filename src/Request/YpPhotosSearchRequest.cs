/*
 * Photo search filtered by user, with optional paging, turned into form fields on top of the base
 * parameters.
 */
using System.Collections.Generic;
using Open.Yp.Util;

namespace Open.Yp.Request
{
    /// <summary>
    /// 搜索图片
    /// </summary>
    public class YpPhotosSearchRequest : YpRequest
    {
        /// <summary>
        /// 可选参数
        /// <para>指定用户的ID, 如果忽略, 则为登录的用户。</para>
        /// </summary>
        public string User_Id { get; set; }

        /// <summary>
        /// 可选参数
        /// <para>查询结果每页显示条数</para>
        /// </summary>
        public string Per_Page { get; set; }

        /// <summary>
        /// 可选参数
        /// <para>结果集当前页码。</para>
        /// </summary>
        public string Page { get; set; }

        /// <summary>
        /// 添加业务参数
        /// </summary>
        /// <returns></returns>
        public override IDictionary<string, string> GetParameters()
        {
            IDictionary<string, string> parameters = base.GetParameters();
            // user_id is added even when null or empty, so the key is always present. The paging
            // fields differ: each is sent only when non-empty. A blank Per_Page with Page "3"
            // therefore sends user_id and page only.
            parameters.Add("user_id", User_Id);
            if (!string.IsNullOrEmpty(Per_Page))
            {
                parameters.Add("per_page", Per_Page);
            }
            if (!string.IsNullOrEmpty(Page))
            {
                parameters.Add("page", Page);
            }
            return parameters;
        }
    }
}
