/*
 * Abstract base that directs a call to servant room.RoomExtObj. Subclasses add only a function
 * name and, where needed, header or command id overrides, leaving the typed protobuf request and
 * response to AppFunction.
 */
using Pb;
using Google.Protobuf;

namespace Protocol.Api.UserStatus
{
    public abstract class Room<TRequest, TResponse> : AppFunction<TRequest, TResponse>
        where TRequest : IMessage
        where TResponse : IMessage
    {
        public Room(TRequest request) : base(request)
        {
        }

        protected override string GetServantName()
        {
            return "room.RoomExtObj";
        }
    }
}
