/*
 * Fields for changing a photo's title, description and public flag, added as form parameters to
 * the ones the base request supplies.
 */
using System.Collections.Generic;
using Open.Yp.Util;

namespace Open.Yp.Request
{
    public class YpPhotosSetMetaRequest : YpRequest
    {
        /// <summary>
        /// (必须)照片的ID。
        /// </summary>
        public string Photo_Id { get; set; }

        /// <summary>
        /// (必须)照片名称。
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// (可选)照片介绍。
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// (可选)照片是否公开,填写0表示不公开，填写1表示公开。不填写会使用当前(修改)的状态。
        /// </summary>
        public string IsPublic { get; set; }	

        /// <summary>
        /// 添加业务参数
        /// </summary>
        /// <returns></returns>
        public override IDictionary<string, string> GetParameters()
        {
            IDictionary<string, string> parameters = base.GetParameters();
            // photo_id and title are always added; description and ispublic only when non-empty.
            // IsPublic is passed on as the text given ("0" or "1" per its doc), and no check here
            // stops any other string.
            parameters.Add("photo_id", Photo_Id);
            parameters.Add("title", Title);
            if (!string.IsNullOrEmpty(Description))
            {
                parameters.Add("description", Description);
            }
            if (!string.IsNullOrEmpty(IsPublic))
            {
                parameters.Add("ispublic", IsPublic);
            }
            return parameters;
        }
    }
}
