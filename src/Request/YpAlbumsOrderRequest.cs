using System.Collections.Generic;
using Open.Yp.Util;
using System.Text;

namespace Open.Yp.Request
{
    public class YpAlbumsOrderRequest : YpRequest
    {
        /// <summary>
        /// （必须）需要按照此顺序排序相册列表的用户ID。
        /// </summary>
        public string User_Id { get; set; }

        /// <summary>
        /// （必须）排序的相册id列表，多个相册ID之间用逗号（,）分隔
        /// </summary>
        public IList<string> Album_Ids { get; set; }

        /// <summary>
        /// 添加业务参数
        /// </summary>
        /// <returns></returns>
        public override IDictionary<string, string> GetParameters()
        {
            IDictionary<string, string> parameters = base.GetParameters();
            parameters.Add("user_id", User_Id);
            StringBuilder str = new StringBuilder();
            // Joins the ids with commas, then drops the trailing one: ["3","7"] gives "3,7" and an
            // empty list "". A null Album_Ids throws here.
            foreach (var item in Album_Ids)
            {
                str.Append(item).Append(",");
            }
            if (str.Length > 0) str.Remove(str.Length - 1, 1);
            parameters.Add("album_ids", str.ToString());
            return parameters;
        }
    }
}
