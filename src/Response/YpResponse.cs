/*
 * Base for API replies: reads stat and err as child elements, unlike Rsp where stat is an
 * attribute, and derives IsError from stat.
 */
using System;
using System.Xml.Serialization;

namespace Open.Yp.Response
{
	[Serializable]
	public class YpResponse
	{
		private string m_strBody;
        private Err m_err;

		[XmlElement("stat")]
		public string Stat { get; set; }

        [XmlElement(ElementName = "err")]
        public Err Err
        {
            get { return m_err; }
            set { m_err = value; }
        }

		public YpResponse()
		{
			
		}

        /// <summary>
        /// Body has no XML attribute, so the serializer maps it to an element named Body.
        /// </summary>
        public string Body
        {
            get { return m_strBody; }
            set { m_strBody = value;}
        }

        /// <summary>
        /// True when stat is "fail", missing or empty, as in Rsp.IsError.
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
