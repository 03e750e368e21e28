/*
 * One size variant of a photo, read from the label, width, height, source and url attributes.
 * Width and height stay strings, so callers must parse them.
 */
using System;

namespace Open.Yp.Response
{
    [Serializable]
    public class Size
    {
        [System.Xml.Serialization.XmlAttribute(AttributeName = "label")]
        public string Label { get; set; }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "width")]
        public string Width { get; set; }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "height")]
        public string Height { get; set; }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "source")]
        public string Source { get; set; }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "url")]
        public string Url { get; set; }
    }
}
