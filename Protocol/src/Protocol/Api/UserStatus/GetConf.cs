/*
 * Declares the configuration calls: Conf fixes the servant name conf.ConfExtObj, and GetConf and
 * GetOSConf name two functions on it, each with its own protobuf request and reply messages.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public abstract class Conf<TRequest, TResponse> : AppFunction<TRequest, TResponse>
        where TRequest : Google.Protobuf.IMessage
        where TResponse : Google.Protobuf.IMessage
    {
        public Conf(TRequest request) : base(request) { }
        protected override string GetServantName()
        {
            return "conf.ConfExtObj";
        }
    }
    /// <summary>
    /// 获取queue、timestamp
    /// </summary>
    public class GetConf : Conf<ConfReq, ConfRes>
    {
        public GetConf(ConfReq req)
            : base(req) { }

        protected override string GetFuncName()
        {
            return "GetConf";
        }
    }

    /// <summary>
    /// 获取系统配置
    /// </summary>
    public class GetOSConf : Conf<OSConfigReq, OSConfigRes>
    {
        /// <summary>
        /// Takes an OSConfigReq and replies with OSConfigRes; the function name sent is GetOSConf,
        /// which differs from both message names.
        /// </summary>
        public GetOSConf(OSConfigReq req) :
            base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "GetOSConf";
        }
    }
}
