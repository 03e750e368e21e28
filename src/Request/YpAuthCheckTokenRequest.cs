/*
 * Carries an optional token for a token check.
 */
using System.Collections.Generic;
using Open.Yp.Util;

namespace Open.Yp.Request
{
    public class YpAuthCheckTokenRequest : YpRequest
    {
        /// <summary>
        /// 可选的，指定的auth_token
        /// </summary>
        public string Auth_token { get; set; }

        /// <summary>
        /// 添加业务参数
        /// </summary>
        /// <returns></returns>
        public override IDictionary<string, string> GetParameters()
        {
            IDictionary<string, string> parameters = base.GetParameters();
            // The auth_token field appears only when a non-empty value is set; otherwise only the
            // base parameters are sent.
            if (!string.IsNullOrEmpty(Auth_token))
            {
                parameters.Add("auth_token", Auth_token);
            }
            return parameters;
        }
    }
}
