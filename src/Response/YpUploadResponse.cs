/*
 * An upload response in which a photos wrapper element yields one PhotoAttri for each photo child.
 */
using System;
using System.Collections.Generic;

namespace Open.Yp.Response
{
    [Serializable]
    public class YpUploadResponse : YpResponse

    {
        [System.Xml.Serialization.XmlArrayItem("photo")]
        [System.Xml.Serialization.XmlArray("photos")]

        public List<PhotoAttri> PhotoList { get; set; }
    }
}
