/*
 * A response with no fields of its own, so parsing fills only the inherited YpResponse members.
 */
using System;

namespace Open.Yp.Response
{
    [Serializable]
    public class YpAlbumsDeleteResponse : YpResponse
    {
    }
}
