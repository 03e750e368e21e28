/*
 * Sends the single photo_id field for the previous-photo context call. It is added to the base
 * parameters even when null.
 */
using System.Collections.Generic;
using Open.Yp.Util;

namespace Open.Yp.Request
{
    public class YpPhotosGetContextPrevRequest : YpRequest
    {
        /// <summary>
        /// (必须)相片ID
        /// </summary>
        public string Photo_Id { get; set; }


        /// <summary>
        /// 添加业务参数
        /// </summary>
        /// <returns></returns>
        public override IDictionary<string, string> GetParameters()
        {
            IDictionary<string, string> parameters = base.GetParameters();
            parameters.Add("photo_id", Photo_Id);
            return parameters;
        }
    }
}
