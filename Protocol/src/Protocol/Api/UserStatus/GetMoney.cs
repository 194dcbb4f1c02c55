/*
 * Declares the asset calls. Assets fixes the servant name assets.AssetsExtObj, and the leaves name
 * the GetMoney, GetBag, GetEffect and GetEffectConf functions, each with its own protobuf request
 * and reply pair. Per-user data and effect configuration both go through this one servant.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public abstract class Assets<TRequest, TResponse> : AppFunction<TRequest, TResponse>
        where TRequest : Google.Protobuf.IMessage
        where TResponse : Google.Protobuf.IMessage
    {
        public Assets(TRequest request) : base(request) { }
        protected override string GetServantName()
        {
            return "assets.AssetsExtObj";
        }
    }

    /// <summary>
    /// 获取某个用户资产（钻石、铜板、铜元）
    /// </summary>
    public class GetMoney : Assets<AssetsMoneyReq, AssetsMoneyRes>
    {
        /// <summary>
        /// Takes an AssetsMoneyReq; the message names start with Assets while the function name
        /// starts with Get.
        /// </summary>
        public GetMoney(AssetsMoneyReq req)
            : base(req) { }

        protected override string GetFuncName()
        {
            return "GetMoney";
        }
    }

    /// <summary>
    /// 获取某个用户背包资产
    /// </summary>
    public class GetBag : Assets<AssetsBagReq, AssetsBagRes>
    {
        public GetBag(AssetsBagReq req)
            : base(req) { }

        protected override string GetFuncName()
        {
            return "GetBag";
        }
    }

    /// <summary>
    /// 获取某个用户特效(聊天/进场)数据
    /// </summary>
    public class GetEffect : Assets<GetEffectReq, GetEffectRes>
    {
        public GetEffect(GetEffectReq req)
            : base(req) { }

        protected override string GetFuncName()
        {
            return "GetEffect";
        }
    }

    /// <summary>
    /// 获取特效(聊天/进场)配置
    /// </summary>
    public class GetEffectConf : Assets<EffectConfigReq, EffectConfigRes>
    {
        /// <summary>
        /// Uses EffectConfigReq and EffectConfigRes rather than names derived from GetEffectConf,
        /// so message and function names must be matched by hand.
        /// </summary>
        public GetEffectConf(EffectConfigReq req)
            : base(req) { }

        protected override string GetFuncName()
        {
            return "GetEffectConf";
        }
    }
}
