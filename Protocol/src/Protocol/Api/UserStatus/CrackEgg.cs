/*
 * Groups the egg-cracking calls. The generic abstract CrackEgg supplies the servant name, and each
 * leaf picks a function name together with its protobuf request and reply types. The non-generic
 * CrackEgg and CrackEgg<TRequest, TResponse> share a name and are told apart by their type
 * arguments.
 */
using Pb;
using LibCore.Network;

namespace Protocol.Api.UserStatus
{
    /// <summary>
    /// Constraining both types to IMessage means only protobuf messages can be plugged in as
    /// request or reply.
    /// </summary>
    public abstract class CrackEgg<TRequest, TResponse> : AppFunction<TRequest, TResponse>
        where TRequest : Google.Protobuf.IMessage
        where TResponse : Google.Protobuf.IMessage
    {
        public CrackEgg(TRequest request) : base(request) { }
        protected override string GetServantName()
        {
            return "crackegg.CrackEggExtObj";
        }
    }
    /// <summary>
    /// 砸蛋
    /// </summary>
    public class CrackEgg : CrackEgg<CrackEggReq, CrackEggRes>
    {
        public CrackEgg(CrackEggReq req)
            : base(req)
        {
        }

        protected override string GetFuncName()
        {
            // Each leaf in this file returns its own class name as the function name, so a new
            // call needs only a new leaf with its name here.
            return "CrackEgg";
        }
    }
    /// <summary>
    /// 获取当前天下一统玩家
    /// </summary>
    public class GetShift:CrackEgg<CrackEggShiftReq,CrackEggShiftRes>
    {
        public GetShift(CrackEggShiftReq req)
            : base(req)
        { }

        protected override string GetFuncName()
        {
            return "GetShift";
        }
    }
    /// <summary>
    /// 获取开运气抽中者
    /// </summary>
    public class GetLuck:CrackEgg<CrackEggLuckReq,CrackEggLuckRes>
    {
        public GetLuck(CrackEggLuckReq req)
            : base(req)
        { }

        protected override string GetFuncName()
        {
            return "GetLuck";
        }
    }
    /// <summary>
    /// 获取当前蛋壳被砸时间
    /// </summary>
    public class GetCrackTime : CrackEgg<GetCrackTimeReq, GetCrackTimeRes>
    {
        public GetCrackTime(GetCrackTimeReq req)
            : base(req)
        { }

        protected override string GetFuncName()
        {
            return "GetCrackTime";
        }
    }
    /// <summary>
    /// 手奇排行榜
    /// </summary>
    public class GetRank : CrackEgg<CrackEggRankReq, CrackEggRankRes>
    {
        public GetRank(CrackEggRankReq req)
            : base(req)
        { }

        protected override string GetFuncName()
        {
            return "GetRank";
        }
    }
}
