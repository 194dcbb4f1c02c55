/*
 * Declares the gift-service calls. Gift fixes the servant name gift.GiftExtObj, and each leaf
 * names one function with its own protobuf request and reply. They cover single and batch gifting,
 * gift config, the newcomer pack, gift dynamics, transfers, room gifts, the gift wall and bill
 * details. Each object holds only its request.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public abstract class Gift<TRequest, TResponse> : AppFunction<TRequest, TResponse>
        where TRequest : Google.Protobuf.IMessage
        where TResponse : Google.Protobuf.IMessage
    {
        /// <summary>
        /// Passes the request straight to AppFunction; the servant name below is the only thing
        /// this layer adds.
        /// </summary>
        public Gift(TRequest request) : base(request) { }
        protected override string GetServantName()
        {
            return "gift.GiftExtObj";
        }
    }
    /// <summary>
    /// 赠送礼物
    /// </summary>
    public class Present : Gift<GiftPresentReq, GiftPresentRes>
    {
        public Present(GiftPresentReq req)
            : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "Present";
        }
    }

    /// <summary>
    /// 批量赠送礼物
    /// </summary>
    public class BatchPresent : Gift<GiftBatchPresentReq, GiftPresentRes>
    {
        /// <summary>
        /// Takes GiftBatchPresentReq but replies with GiftPresentRes, the same reply type as
        /// Present, so one typed reply handler can serve both.
        /// </summary>
        public BatchPresent(GiftBatchPresentReq req)
            : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "BatchPresent";
        }
    }

    /// <summary>
    /// 获取礼物配置
    /// </summary>
    public class GetGiftConfig : Gift<GiftConfigReq, GiftConfigRes>
    {
        public GetGiftConfig(GiftConfigReq req)
            : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "GetGiftConfig";
        }
    }

    /// <summary>
    /// 获取新手礼包
    /// </summary>
    public class GetNewUser : Gift<GiftNewUserReq, GiftNewUserRes>
    {
        /// <summary>
        /// GetNewUser and RewardNewUser are separate calls with separate message types, so fetching
        /// the pack and claiming it take two requests.
        /// </summary>
        public GetNewUser(GiftNewUserReq req)
            : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "GetNewUser";
        }
    }

    /// <summary>
    /// 领取新手礼包
    /// </summary>
    public class RewardNewUser : Gift<GiftNewUserRewardReq, GiftNewUserRewardRes>
    {
        public RewardNewUser(GiftNewUserRewardReq req)
            : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "RewardNewUser";
        }
    }

    /// <summary>
    /// 获取赠送、收到的礼物动态列表
    /// </summary>
    public class GetGiftDynamic : Gift<GiftDynamicReq, GiftDynamicRes>
    {
        public GetGiftDynamic(GiftDynamicReq req)
            : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "GetGiftDynamic";
        }
    }

    /// <summary>
    /// 小号转赠iphone主题
    /// </summary>
    public class TransferGift : Gift<TransferGiftReq, TransferGiftRes>
    {
        /// <summary>
        /// Every parameter of the transfer lives in TransferGiftReq; this class adds none.
        /// </summary>
        public TransferGift(TransferGiftReq req)
            : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "TransferGift";
        }
    }

    /// <summary>
    /// 获取房间礼物
    /// </summary>
    public class GetRoomGift : Gift<GiftRoomGiftReq, GiftRoomGiftRes>
    {
        /// <summary>
        /// The request and reply types are GiftRoomGiftReq and GiftRoomGiftRes, which carry a Gift
        /// prefix unlike the function name GetRoomGift.
        /// </summary>
        public GetRoomGift(GiftRoomGiftReq req)
            : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "GetRoomGift";
        }
    }

    /// <summary>
    /// 获取礼物墙
    /// </summary>
    public class GetGiftWall : Gift<GetGiftWallReq, GetGiftWallRes>
    {
        public GetGiftWall(GetGiftWallReq req)
            : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "GetGiftWall";
        }
    }
    /// <summary>
    /// 获取账单详情
    /// </summary>
    public class BillDetail : Gift<BillDetailReq, BillDetailRes>
    {
        /// <summary>
        /// Bill details are read through the gift servant, the same one that handles Present.
        /// </summary>
        public BillDetail(BillDetailReq req)
            : base(req)
        {
        }

        protected override string GetFuncName()
        {
            // A misspelled literal here still compiles; only the message types are checked by the
            // compiler.
            return "BillDetail";
        }
    }
}
