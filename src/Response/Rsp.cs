/*
 * XML wrapper for a service reply that has a stat attribute and an optional err element.
 */
using System.Xml.Serialization;

namespace Open.Yp.Response
{
    /// <summary>
    /// Web 服务 响应
    /// </summary>
    [System.Serializable]
    public class Rsp
    {
        private string m_stat;
        private Err m_err;

        /// <summary>
        /// Is has no XML attribute, so the serializer maps it to an element named Is.
        /// </summary>
        public string Is { get; set; }

        /// <summary>
        /// 响应结果
        /// </summary>
        [XmlAttribute(AttributeName = "stat")]
        public string Stat
        {
            get { return m_stat; }
            set { m_stat = value; }
        }

        /// <summary>
        /// 错误代码
        /// </summary>
        [XmlElement(ElementName = "err")]
        public Err Err
        {
            get { return m_err; }
            set { m_err = value; }
        }

        /// <summary>
        /// True when stat is missing, empty or exactly "fail". The comparison is case-sensitive, so
        /// "ok" and "FAIL" both give false.
        /// </summary>
        public virtual bool IsError
        {
            get
            {
                return string.IsNullOrEmpty(Stat) || Stat.Equals("fail");
            }
        }

    }
}
