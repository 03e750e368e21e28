/*
 * A contract that turns a raw response body string into a typed YpResponse subclass.
 */
using Open.Yp.Response;

namespace Open.Yp.Parser
{
    public interface IYpParser<out T> where T : YpResponse
    {
        T Parse(string body);
    }
}
