/*
 * Base for the API groups: shares one client from YpDefaultClient.GetInstance and maps a method
 * name to its endpoint address.
 */
using Open.Yp.Util;

namespace Open.Yp.Business
{
    /// <summary>
    /// 基础类，定义API的方法
    /// </summary>
    public class YpBusiness
    {
        protected IYpClient client = YpDefaultClient.GetInstance();

        public virtual string GetUrl(string businessKey)
        {
            BusinessAddressFactory factory = new BusinessAddressFactory();
            return factory.GetBusinessAddress(businessKey);
        }
    }
}
