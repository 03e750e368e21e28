/*
 * A paged response that extends YpPage with one result element, read into Result.
 */
using System;

namespace Open.Yp.Response
{
    [Serializable]
    public partial class YpPhotosSearchResponse : YpPage
    {
        [System.Xml.Serialization.XmlElement(ElementName = "result")]
        public Result Result { get; set; }
    }
}
