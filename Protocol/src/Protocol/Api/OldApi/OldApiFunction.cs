/*
 * OldApiFunction builds a /cache/servlet path from a subclass's proto ID and optional query
 * string; PlayerReq only holds a user ID.
 */
namespace Protocol.Api.OldApi
{
    public abstract class OldApiFunction<TRequest, TResponse> : LibCore.Network.ProtoFunction<TRequest, TResponse>
    {
        protected abstract string GetProtoId();

        public OldApiFunction(TRequest request) : base(request)
        {
        }

        public override string GetCgiPath()
        {
            // With GetProtoId() returning "P" and the default empty query, the path is
            // "/cache/servlet?header=P&".
            return "/cache/servlet?header=" + string.Format("{0}&{1}", GetProtoId(), GetQueryString());
        }

        protected virtual string GetQueryString()
        {
            return "";
        }
    }

    public class PlayerReq
    {
        public long Uid { get; set; }
    }
}
