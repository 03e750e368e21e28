/*
 * Carries out one service call. A fresh ApiClient per call receives the app key and secret from
 * appSettings, the token when one is given, and then the request's fields. It is then invoked on
 * the URL, and its reply text is parsed into T. String parameters go in first, then each list
 * value, then the files, in that order. The shared instance holds no state, so callers on
 * different threads share only the configuration it reads.
 */
using System.Configuration;
using Open.Yp.Parser;
using Open.Yp.Request;
using Open.Yp.Response;

namespace Open.Yp.Util
{
    /// <summary>
    /// The client that every business class shares. The app's api_key and shared_secret come from
    /// the calling program's appSettings. Each call builds its own ApiClient.
    /// </summary>
    public class YpDefaultClient : IYpClient
    {
        private static readonly YpDefaultClient instance = new YpDefaultClient();

        public static IYpClient GetInstance()
        {
            return instance;
        }

        public T Execute<T, R>(R request, string requestUrl) where T : YpResponse where R : YpRequest
        {
            // Without a token, no auth_token is set on the ApiClient.
            return Execute<T, R>(request, requestUrl, null);
        }

        /// <summary>
        /// Gives null when the call got no reply.
        /// </summary>
        public T Execute<T, R>(R request, string requestUrl, YpToken token)
            where T : YpResponse
            where R : YpRequest
        {
            var apiClient = new ApiClient();
            apiClient.SetAppKey(ConfigurationManager.AppSettings["api_key"]);
            apiClient.SetAppSecret(ConfigurationManager.AppSettings["shared_secret"]);
            if (token != null)
            {
                apiClient.SetToken(token.Value);
            }
            foreach (var parameter in request.GetParameters())
            {
                apiClient.AddParamInStringField(parameter.Key, parameter.Value);
            }
            var listParameters = request.GetListParameters();
            if (listParameters != null)
            {
                foreach (var parameter in listParameters)
                {
                    foreach (var value in parameter.Value)
                    {
                        // Each value goes in under the same key, so a key with values ["3","7"]
                        // becomes two fields of that name.
                        apiClient.AddParamInStringField(parameter.Key, value);
                    }
                }
            }
            var fileParameters = request.GetFileParameters();
            if (fileParameters != null)
            {
                foreach (var parameter in fileParameters)
                {
                    apiClient.AddParamInFileField(parameter.Key, parameter.Value);
                }
            }
            // An error the service reports does not give null here: it is parsed like any other
            // reply, and callers see it through IsError.
            if (!apiClient.InvokeApi(requestUrl))
            {
                return null;
            }
            return new YpXmlParser<T>().Parse(apiClient.GetResponseString());
        }
    }
}
