/*
 * HTTP request whose whole reply body is decoded as the TResponse protobuf, using a parser shared
 * per closed generic type.
 */
using LibCore.Network.Mars;
using LibCore.Network.Parser;
using System.Net.Http;

namespace LibCore.Network
{
    public class ProtoFunction<TRequest, TResponse> : HttpFunction<TRequest>
    {
        private static IParser<HttpResponseMessage> sParser = new ParseHttpRspForProto();

        public ProtoFunction(TRequest request) : base(request)
        {
        }

        public override IParser<T> GetParser<T>()
        {
            return (IParser<T>)sParser;
        }
    }
}
