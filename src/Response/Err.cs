/*
 * The error element, read from its code and msg attributes. YpXmlParser also fills Msg itself on
 * failure.
 */
using System;

namespace Open.Yp.Response
{
    [Serializable]
    public class Err
    {
        [System.Xml.Serialization.XmlAttribute(AttributeName = "code")]
        public string Code { get; set; }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "msg")]
        public string Msg { get; set; }
    }
}
