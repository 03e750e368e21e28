/*
 * Turns a URL into an HttpWebRequest; the cast throws for schemes other than http or https.
 */
using System.Net;

namespace Open.Yp.Util
{
    public static class UriUtil
    {
        public static HttpWebRequest GetHttpWebRequest(string url)
        {
            return (HttpWebRequest)WebRequest.Create(url);
        }
    }
}
