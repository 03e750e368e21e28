/*
 * The XML shape of an auth element. token and perms are child text elements, and user is a nested
 * User element.
 */
using System;

namespace Open.Yp.Response
{
    [Serializable]
    public class Auth
    {
        [System.Xml.Serialization.XmlElement(ElementName = "token")]
        public string Token { get; set; }

        [System.Xml.Serialization.XmlElement(ElementName = "perms")]
        public string Perms { get; set; }

        [System.Xml.Serialization.XmlElement(ElementName = "user")]
        public User User { get; set; }
    }
}
