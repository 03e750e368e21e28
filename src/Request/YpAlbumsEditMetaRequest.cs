/*
 * Carries the fields for editing an album's title and description, and adds them as form
 * parameters to the ones the base request supplies.
 */
using System.Collections.Generic;
using Open.Yp.Util;

namespace Open.Yp.Request
{
    public class YpAlbumsEditMetaRequest : YpRequest
    {
        /// <summary>
        /// (必须)相册ID
        /// </summary>
        public string Album_Id { get; set; }

        /// <summary>
        /// (必须)相册名称。
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// (可选)相册描述。
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// 重写YpRequest方法
        /// 添加业务参数
        /// </summary>
        /// <returns></returns>
        public override IDictionary<string, string> GetParameters()
        {
            // title and album_id are added even when null. description is added only when
            // non-empty, so an empty string puts no description key in the dictionary.
            IDictionary<string, string> parameters = base.GetParameters();
            parameters.Add("title", Title);
            parameters.Add("album_id", Album_Id);
            if (!string.IsNullOrEmpty(Description))
            {
                parameters.Add("description", Description);
            }
            return parameters;
        }
    }
}
