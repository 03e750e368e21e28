/*
 * Request with no fields of its own: GetParameters returns the base dictionary unchanged.
 */
using System.Collections.Generic;
using Open.Yp.Util;

namespace Open.Yp.Request
{
    /// <summary>
    /// 获取登录的用户账户信息(包括带宽限制)
    /// </summary>
    /// <returns></returns>
    public class YpPeopleGetUploadStatusRequest : YpRequest
    {
        /// <summary>
        /// 暂无参数
        /// </summary>
        /// <returns></returns>
        public override IDictionary<string, string> GetParameters()
        {
            return base.GetParameters();
        }
    }
}
