using System.Configuration;

namespace Open.Yp.Util
{
    /// <summary>
    /// Maps a service method name to its REST address, read from the calling program's
    /// appSettings as rest_url. The method name goes into the query, which ApiClient signs and
    /// sends in the body.
    /// </summary>
    public class BusinessAddressFactory
    {
        public string GetBusinessAddress(string businessKey)
        {
            return ConfigurationManager.AppSettings["rest_url"] + "?method=" + businessKey;
        }
    }
}
