using System.Collections.Generic;

namespace Open.Yp.Util
{
    /// <summary>
    /// The parameters of one request. A null value stays under its key and is sent as empty text.
    /// </summary>
    public class YpDictionary : Dictionary<string, string>
    {
    }
}
