/*
 * User lookup reply shapes; all three read the same user element into User, so which of its
 * attributes get filled depends on the call.
 */
using System;
using System.Xml.Serialization;

namespace Open.Yp.Response
{
    #region 用户 API

    /// <summary>
    /// 根据email地址查到的用户
    /// </summary>
    [Serializable]
    public class YpPeopleFindByEmailResponse : YpResponse
    {
        [XmlElement("user")]
        public User User { get; set; }
    }
    /// <summary>
    /// 根据用户名查到的用户
    /// </summary>
    [Serializable]
    public class YpPeopleFindByUserNameResponse : YpResponse
    {
        [XmlElement("user")]
        public User User { get; set; }
    }
    /// <summary>
    /// 登录用户的账户信息，包括上传带宽
    /// </summary>
    [Serializable]
    public class YpPeopleGetUploadStatusResponse : YpResponse
    {
        /// <summary>
        /// The example reads Id and UserName from this after Check.
        /// </summary>
        [XmlElement("user")]
        public User User { get; set; }
    }

    #endregion
}
