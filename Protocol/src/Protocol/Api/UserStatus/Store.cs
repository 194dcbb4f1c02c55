/*
 * Abstract base that directs a call to servant store.StoreExtObj. Subclasses such as Buy and
 * RewardBuy add only their function name on top of AppFunction's typed protobuf request and
 * response.
 */
using Pb;
using Google.Protobuf;

namespace Protocol.Api.UserStatus
{
    public abstract class Store<TRequest, TResponse> : AppFunction<TRequest, TResponse>
        where TRequest : IMessage
        where TResponse : IMessage
    {
        public Store(TRequest request) : base(request)
        {
        }

        protected override string GetServantName()
        {
            return "store.StoreExtObj";
        }
    }
}
