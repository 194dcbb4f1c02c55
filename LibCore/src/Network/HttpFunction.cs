/*
 * Plain HTTP request read by one shared string parser; the cast in GetParser succeeds only when T
 * is HttpResponseMessage, the type HttpTransporter asks for.
 */
using LibCore.Network.Parser;
using System.Net.Http;

namespace LibCore.Network
{
    public class HttpFunction<TRequest> : DataFunction<TRequest>
    {
        private static IParser<HttpResponseMessage> sParser = new ParseHttpRspForString();

        public HttpFunction(TRequest request) : base(request)
        {
        }

        public override IParser<T> GetParser<T>()
        {
            return (IParser<T>)HttpFunction<TRequest>.sParser;
        }

        public override bool NeedAuthed()
        {
            return false;
        }
    }
}
