using System;

namespace Open.Yp.Response
{
    /// <summary>
    /// Has no fields of its own; only the inherited YpResponse members are filled.
    /// </summary>
    [Serializable]
    public partial class YpPhotosSetMetaResponse : YpResponse
    {
    }
}
