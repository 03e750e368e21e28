/*
 * Request that sends a frob. The frob is added only when non-empty, so without one just the base
 * parameters remain.
 */
using System.Collections.Generic;

namespace Open.Yp.Request
{
    public class YpAuthGetTokenRequest : YpRequest
    {
        public string Frob { get; set; }

        public override IDictionary<string, string> GetParameters()
        {
            var parameters = base.GetParameters();
            if (!string.IsNullOrEmpty(Frob))
            {
                parameters.Add("frob", Frob);
            }
            return parameters;
        }
    }
}
