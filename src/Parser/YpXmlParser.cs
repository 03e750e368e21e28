/*
 * Deserializes XML response bodies into T with an XmlSerializer whose root element name is taken
 * from the body itself, so one response class can read documents with different root names. Each
 * serializer is cached by root name. Control characters the serializer would reject are replaced
 * before parsing. The raw body is kept on the result. Any deserialization failure returns a new T
 * marked "fail" instead of throwing, while a body with no element returns null.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using Open.Yp.Response;

namespace Open.Yp.Parser
{
    public class YpXmlParser<T> : IYpParser<T> where T : YpResponse
    {
        /// <summary>
        /// Captures the first tag name that is followed by a space or '&gt;'. In "&lt;?xml
        /// version...?&gt;&lt;rsp stat=...&gt;" the '?' is not a word character, so the match is
        /// "rsp".
        /// </summary>
        private static Regex regex = new Regex("<(\\w+?)[ >]", RegexOptions.Compiled);
        /// <summary>
        /// A static field in a generic class exists once per closed type, so each T gets its own
        /// table keyed by root name.
        /// </summary>
        private static Hashtable parsers = Hashtable.Synchronized(new Hashtable());

        public T Parse(string body)
        {
            string root = GetRootElement(body);
            if (string.IsNullOrEmpty(root))
            {
                // A body with no recognizable element returns null, not a failed T.
                return null;
            }

            //动态生成并且缓存解析类
            var xs = parsers[root] as XmlSerializer;
            if (xs == null)
            {
                var attributes = new XmlAttributes();
                attributes.XmlRoot = new XmlRootAttribute(root);
                var overrides = new XmlAttributeOverrides();
                overrides.Add(typeof (T), attributes);
                xs = new XmlSerializer(typeof (T), overrides);
                // Two threads can both build a serializer for the same root. The first one stored
                // is kept, and the other thread uses its own serializer for this call only.
                if (!parsers.ContainsKey(root))
                {
                    parsers[root] = xs;
                }
            }

            object result = null;
            try
            {
                // Replaces the control characters 0x00–0x08, 0x0B–0x0C and 0x0E–0x1F with '*'.
                // Tab, LF and CR are kept, since XML 1.0 forbids only these others. The cleaned
                // text is what is later stored in Body.
                body = Regex.Replace(body, "[\\x00-\\x08\\x0b-\\x0c\\x0e-\\x1f]", "*");
                Stream stream = new MemoryStream(Encoding.UTF8.GetBytes(body));
                using (stream)
                {
                    result = xs.Deserialize(stream);
                }
            }
            catch (Exception)
            {
                // Any deserialization failure yields a new failed T holding the body, with a fixed
                // error message, instead of throwing.
                var t = Activator.CreateInstance<T>();
                t.Body = body;
                t.Stat = "fail";
                t.Err = new Err { Msg = "反序列化错误" };
                return t;
            }
            
            var returnVal = (T)result;
            if (returnVal != null)
            {
                // Body holds the cleaned text, not the exact string the caller passed in.
                returnVal.Body =  body;
            }
            return returnVal;
        }

        /// <summary>
        /// 获得body的根节点
        /// </summary>
        /// <param name="body"></param>
        /// <returns></returns>
        private string GetRootElement(string body)
        {
            // Returns an empty string when there is no match, and Parse treats that as "no root".
            Match m = regex.Match(body);
            if (m.Success)
            {
                return m.Groups[1].ToString();
            }
            return string.Empty;
        }
    }
}
