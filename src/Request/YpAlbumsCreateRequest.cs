/*
 * Request classes for creating an album and for linking a photo to an album. Each one turns its
 * properties into a parameter dictionary, starting from whatever the base YpRequest returns. The
 * create request always adds title and adds each optional field only when it is non-empty. The
 * add-photo request always adds both ids.
 */
using System.Collections.Generic;

namespace Open.Yp.Request
{
    public class YpAlbumsCreateRequest : YpRequest
    {
        public string Title { get; set; }

        public string Description { get; set; }

        public string DefaultView { get; set; }

        public string Parent_Id { get; set; }

        public string PassWord { get; set; }

        public string IsPublic { get; set; }

        /// <summary>
        /// title is added even when it is null or empty. For example, Title "Trip" with Description
        /// "" yields the base parameters plus only title.
        /// </summary>
        public override IDictionary<string, string> GetParameters()
        {
            var parameters = base.GetParameters();
            parameters.Add("title", Title);
            if (!string.IsNullOrEmpty(Description))
            {
                parameters.Add("description", Description);
            }
            if (!string.IsNullOrEmpty(DefaultView))
            {
                parameters.Add("defaultview", DefaultView);
            }
            if (!string.IsNullOrEmpty(Parent_Id))
            {
                parameters.Add("parent_id", Parent_Id);
            }
            // The password value goes into the same dictionary as every other parameter.
            if (!string.IsNullOrEmpty(PassWord))
            {
                parameters.Add("password", PassWord);
            }
            if (!string.IsNullOrEmpty(IsPublic))
            {
                parameters.Add("ispublic", IsPublic);
            }
            return parameters;
        }
    }

    /// <summary>
    /// 添加相册照片引用关系请求类
    /// </summary>
    public class YpAlbumsAddPhotoRequest : YpRequest
    {
        public string Album_Id { get; set; }

        public string Photo_Id { get; set; }

        /// <summary>
        /// Both ids are added unconditionally, so null values are passed through to the dictionary.
        /// </summary>
        public override IDictionary<string, string> GetParameters()
        {
            var parameters = base.GetParameters();
            parameters.Add("album_id", Album_Id);
            parameters.Add("photo_id", Photo_Id);
            return parameters;
        }
    }
}
