/*
 * A contract for requests that expose their API parameters as name-value pairs.
 */
using System.Collections.Generic;

namespace Open.Yp.Request
{
    public interface IYpRequest
    {
        /// <summary>
        /// 获取请求参数
        /// </summary>
        /// <returns></returns>
        IDictionary<string, string> GetParameters();
    }
}
