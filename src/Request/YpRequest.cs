using System.Collections.Generic;
using Open.Yp.Util;

namespace Open.Yp.Request
{
    /// <summary>
    /// API参数
    /// </summary>
    public class YpRequest : IYpRequest
    {
        /// <summary>
        /// Subclasses call this first and add to the result, so it must return a fresh, writable
        /// dictionary on every call.
        /// </summary>
        public virtual IDictionary<string, string> GetParameters()
        {
            IDictionary<string, string> parameters = new YpDictionary();
            return parameters;
        }

        /// <summary>
        /// Returns null, so callers must handle a null map when a request adds no list or file
        /// parameters.
        /// </summary>
        public virtual IDictionary<string, IList<string>> GetListParameters()
        {
            IDictionary<string, IList<string>> parameters = null;
            return parameters;
        }

        public virtual IDictionary<string, FileInfo> GetFileParameters()
        {
            IDictionary<string, FileInfo> parameters = null;
            return parameters;
        }
    }
}
