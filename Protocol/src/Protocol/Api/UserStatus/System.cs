/*
 * Abstract base that directs a call to servant system.SystemExtObj. Concrete calls derive from it
 * and supply a function name, while AppFunction carries the typed protobuf request and response.
 */
using Pb;
using Google.Protobuf;

namespace Protocol.Api.UserStatus
{
    public abstract class System<TRequest, TResponse> : AppFunction<TRequest, TResponse>
        where TRequest : IMessage
        where TResponse : IMessage
    {
        public System(TRequest request) : base(request)
        {
        }

        protected override string GetServantName()
        {
            return "system.SystemExtObj";
        }
    }
}
