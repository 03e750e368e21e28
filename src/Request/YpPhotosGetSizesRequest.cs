/*
 * Parameter builders for two photo queries. The sizes request always adds photo_id. The
 * not-in-album request has six optional filters, each added under a lowercase key only when
 * non-empty, so an empty request contributes nothing beyond the base parameters.
 */
using System.Collections.Generic;

namespace Open.Yp.Request
{
    /// <summary>
    /// 照片获得大小接口模型
    /// </summary>
    public class YpPhotosGetSizesRequest:YpRequest
    {
        /// <summary>
        /// 上传图片的Id
        /// </summary>
        public string Photo_Id { get; set; }

        public override IDictionary<string, string> GetParameters()
        {
            var parameters = base.GetParameters();
            parameters.Add("photo_id", Photo_Id);
            return parameters;
        }
    }

    /// <summary>
    /// 获得用户没有相册的照片
    /// </summary>
    public class YpPhotosGetNotInAlbumRequest:YpRequest
    {
        /// <summary>
        /// （可选）指定返回照片的最小更新时间。格式为unix时间戳（秒）eg:显示3天前开始更新(包括3天前更新)的照片，这个值设定为 time()-86400*3
        /// </summary>
        public string MinUploadDate { get; set; }

        /// <summary>
        /// （可选）最晚更新照片的时间。和minUploadDate搭配使用，指定一个更新时间范围。
        ///     格式为unix时间戳（秒）,eg:显示一天前的图片，这个值设定为 time()-86400
        /// </summary>
        public string MaxUploadDate { get; set; }

        /// <summary>
        ///  （可选）指定返回照片的最小拍摄时间。
        /// </summary>
        public string MinTakenDate { get; set; }

        /// <summary>
        ///  （可选）指定返回照片的最大拍摄时间。
        /// </summary>
        public string MaxTakenDate { get; set; }

        /// <summary>
        /// （可选）页大小，表示向返回结果页中包括多少图片项。
        /// </summary>
        public string Per_Page { get; set; }

        /// <summary>
        /// （可选）页码，表示第几页
        /// </summary>
        public string Page { get; set; }

        /// <summary>
        /// The date filters are Unix time in seconds, passed as strings. For example, "three days
        /// ago" is now minus 86400*3 = 259200 seconds. The keys are lowercase even though the
        /// properties are camel case.
        /// </summary>
        public override IDictionary<string, string> GetParameters()
        {
            var parameters = base.GetParameters();
            if (!string.IsNullOrEmpty(MinUploadDate))
            {
                parameters.Add("minuploaddate", MinUploadDate);
            }
            if (!string.IsNullOrEmpty(MaxUploadDate))
            {
                parameters.Add("maxuploaddate", MaxUploadDate);
            }
            if (!string.IsNullOrEmpty(MinTakenDate))
            {
                parameters.Add("mintakendate", MinTakenDate);
            }
            if (!string.IsNullOrEmpty(MaxTakenDate))
            {
                parameters.Add("maxtakendate", MaxTakenDate);
            }
            // per_page and page are independent, so either one can be sent without the other.
            if (!string.IsNullOrEmpty(Per_Page))
            {
                parameters.Add("per_page", Per_Page);
            }
            if (!string.IsNullOrEmpty(Page))
            {
                parameters.Add("page", Page);
            }
            return parameters;
        }
    }
}
