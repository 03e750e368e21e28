/*
 * Sends one email field for a user lookup by address. It is added to the base parameters even when
 * null.
 */
using System.Collections.Generic;
using Open.Yp.Util;

namespace Open.Yp.Request
{
    /// <summary>
    /// 根据email地址查询用户
    /// </summary>
    /// <returns></returns>
    public class YpPeopleFindByEmailRequest : YpRequest
    {
        /// <summary>
        /// (必须)被查找的email地址
        /// </summary>
        public string Email { get; set; }

        public override IDictionary<string, string> GetParameters()
        {
            IDictionary<string, string> parameters = base.GetParameters();
            parameters.Add("email", Email);
            return parameters;
        }
    }
}
