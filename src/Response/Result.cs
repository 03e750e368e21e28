using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Open.Yp.Response
{
    /// <summary>
    /// The photos found, one &lt;photo&gt; element each.
    /// </summary>
    [Serializable]
    public class Result
    {
        [XmlElement("photo")]
        public List<PhotoEle> PhotoList { get; set; }
    }
}
