/*
 * Abstract base that directs a call to servant userstatus.UserStatusExtObj. Login, Logout,
 * Heartbeat and NotifyDisConnect derive from it, each supplying a function name, and Login also
 * changes its command id and authentication flag.
 */
using Pb;
using Google.Protobuf;

namespace Protocol.Api.UserStatus
{
    public abstract class UserStatus<TRequest, TResponse> : AppFunction<TRequest, TResponse>
        where TRequest : IMessage
        where TResponse : IMessage
    {
        public UserStatus(TRequest request) : base(request)
        {
        }

        protected override string GetServantName()
        {
            return "userstatus.UserStatusExtObj";
        }
    }
}
