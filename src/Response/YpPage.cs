using System;
using System.Xml.Serialization;

namespace Open.Yp.Response
{
    /// <summary>
    /// Paging of a listed reply, read from elements beside stat and kept as the reply's text.
    /// </summary>
    [Serializable]
    public class YpPage : YpResponse
    {
        [XmlElement("page")]
        public string Page { get; set; }
        [XmlElement("pages")]
        public string Pages { get; set; }
        [XmlElement("perpage")]
        public string PerPage { get; set; }
        [XmlElement("total")]
        public string Total { get; set; }
    }
}
