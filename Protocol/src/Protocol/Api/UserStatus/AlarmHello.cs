/*
 * Alarm fixes the servant name for alarm calls, and AlarmHello names the AlarmHello function,
 * typed by the AlarmHelloReq and AlarmHelloRes protobuf messages.
 */
using Pb;
namespace Protocol.Api.UserStatus
{
    public abstract class Alarm<TRequest, TResponse> : AppFunction<TRequest, TResponse>
        where TRequest : Google.Protobuf.IMessage
        where TResponse : Google.Protobuf.IMessage
    {
        public Alarm(TRequest request) : base(request) { }
        protected override string GetServantName()
        {
            return "alarm.AlarmExtObj";
        }
    }

    public class AlarmHello : Alarm<AlarmHelloReq, AlarmHelloRes>
    {
        public AlarmHello(AlarmHelloReq req)
            : base(req) { }

        protected override string GetFuncName()
        {
            // A literal that is not derived from the class name, so renaming the class leaves the
            // function name unchanged.
            return "AlarmHello";
        }
    }
}
