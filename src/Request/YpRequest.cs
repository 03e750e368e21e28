/*
 * Base request: returns a new empty YpDictionary for subclasses to fill, and null for list and
 * file parameters unless a subclass overrides them.
 */
using System.Collections.Generic;
using Open.Yp.Util;

namespace Open.Yp.Request
{
    /// <summary>
    /// API参数
    /// </summary>
    public class YpRequest : IYpRequest
    {
        public virtual IDictionary<string, string> GetParameters()
        {
            return new YpDictionary();
        }

        public virtual IDictionary<string, IList<string>> GetListParameters()
        {
            return null;
        }

        public virtual IDictionary<string, FileInfo> GetFileParameters()
        {
            return null;
        }
    }
}
