/*
 * Declares the auto-service call: Auto fixes the servant name auto.AutoExtObj, and GetAutoConf
 * names the GetAutoConf function, typed by the GetAutoConfReq and GetAutoConfRes protobuf
 * messages.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public abstract class Auto<TRequest, TResponse> : AppFunction<TRequest, TResponse>
        where TRequest : Google.Protobuf.IMessage
        where TResponse : Google.Protobuf.IMessage
    {
        /// <summary>
        /// Forwards the request to AppFunction unchanged.
        /// </summary>
        public Auto(TRequest request) : base(request) { }
        protected override string GetServantName()
        {
            return "auto.AutoExtObj";
        }
    }

    /// <summary>
    /// 获取机器人好友推荐策略配置
    /// </summary>
    public class GetAutoConf : Auto<GetAutoConfReq, GetAutoConfRes>
    {
        public GetAutoConf(GetAutoConfReq req)
            : base(req) { }

        protected override string GetFuncName()
        {
            return "GetAutoConf";
        }
    }
}
