/*
 * Sends one username field, taken from UserName, for a user lookup by name. It is added even when
 * null, on top of the base parameters.
 */
using System.Collections.Generic;
using Open.Yp.Util;

namespace Open.Yp.Request
{
    /// <summary>
    /// 根据用户名查询用户
    /// </summary>
    /// <returns></returns>
    public class YpPeopleFindByUserNameRequest : YpRequest
    {
        /// <summary>
        /// 必选参数
        /// <para>被查找的用户名</para>
        /// </summary>
        public string UserName { get; set; }

        public override IDictionary<string, string> GetParameters()
        {
            IDictionary<string, string> parameters = base.GetParameters();
            parameters.Add("username", UserName);
            return parameters;
        }
    }
}
