/*
 * HTTP request whose reply body is decoded as JSON into the response type; each closed generic
 * type keeps its own static parser.
 */
using LibCore.Network.Parser;

namespace LibCore.Network
{
    public class JsonFunction<TRequest, TResponse> : HttpFunction<TRequest>
    {
        private static IParser<System.Net.Http.HttpResponseMessage> sParser = new ParseHttpRspForJson();

        public JsonFunction(TRequest request) : base(request)
        {
        }

        public override IParser<T> GetParser<T>()
        {
            return (IParser<T>)sParser;
        }
    }
}
