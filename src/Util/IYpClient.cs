using Open.Yp.Request;
using Open.Yp.Response;

namespace Open.Yp.Util
{
    /// <summary>
    /// The two overloads differ only in the token. T appears only in the return type, so callers
    /// must give both type arguments, as YpPhoto does.
    /// </summary>
    public interface IYpClient
    {
        /// <summary>
        /// 执行请求
        /// </summary>
        /// <typeparam name="T">响应类</typeparam>
        /// <typeparam name="R">请求类</typeparam>
        /// <param name="request">请求</param>
        /// <param name="requestUrl">请求url</param>
        /// <returns></returns>
        T Execute<T, R>(R request, string requestUrl) where T : YpResponse where R : YpRequest;

        /// <summary>
        /// 执行请求
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <typeparam name="R"></typeparam>
        /// <param name="request"></param>
        /// <param name="requestUrl"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        T Execute<T, R>(R request, string requestUrl, YpToken token)
            where T : YpResponse
            where R : YpRequest;
    }
}
