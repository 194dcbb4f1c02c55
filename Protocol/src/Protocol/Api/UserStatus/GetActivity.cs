/*
 * Declares the activity-service calls. Activity fixes one servant name for all of them, and each
 * leaf names one function with its own protobuf request and reply pair. They cover activity info,
 * card progress, the good-number calls (get, random pick, bind, buy, list, slot purchase, use,
 * delete), ranking and statistics lists, and theme settings. Each instance carries only the
 * request given to its constructor.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public abstract class Activity<TRequest, TResponse> : AppFunction<TRequest, TResponse>
        where TRequest : Google.Protobuf.IMessage
        where TResponse : Google.Protobuf.IMessage
    {
        /// <summary>
        /// Passes the request to AppFunction unchanged; subclasses add only a function name.
        /// </summary>
        public Activity(TRequest request) : base(request) { }
        protected override string GetServantName()
        {
            // All leaves in this file share this servant string, so editing it moves every
            // activity call.
            return "activity.ActivityExtObj";
        }
    }
    /// <summary>
    /// 获取活动信息
    /// </summary>
    public class GetActivity : Activity<GetActivityReq, GetActivityRes>
    {
        public GetActivity(GetActivityReq req)
            : base(req) { }

        protected override string GetFuncName()
        {
            // As in every leaf here, the function name literal equals the class name.
            return "GetActivity";
        }
    }
    /// <summary>
    /// 房间活动信息
    /// </summary>
    public class ActivityRoomSubInfo : Activity<ActivityRoomSubInfoReq, ActivityRoomSubInfoRes>
    {
        /// <summary>
        /// Separate from GetActivity: it uses the same servant but a different function name and
        /// message pair.
        /// </summary>
        public ActivityRoomSubInfo(ActivityRoomSubInfoReq req)
            : base(req) { }

        protected override string GetFuncName()
        {
            return "ActivityRoomSubInfo";
        }
    }
    /// <summary>
    /// 集卡进度
    /// </summary>
    public class CardProgress : Activity<CardProgressReq, CardProgressRes>
    {
        /// <summary>
        /// All progress parameters travel in CardProgressReq; the class adds nothing to the
        /// request.
        /// </summary>
        public CardProgress(CardProgressReq req)
            : base(req) { }

        protected override string GetFuncName()
        {
            return "CardProgress";
        }
    }
    /// <summary>
    /// 获取靓号
    /// </summary>
    public class GetGoodNum : Activity<GetGoodNumReq, GetGoodNumRes>
    {
        /// <summary>
        /// The good-number calls from GetGoodNum to DelGoodNum form one group on this servant, each
        /// bound to its own request and reply message types.
        /// </summary>
        public GetGoodNum(GetGoodNumReq req)
            : base(req)
        { }

        protected override string GetFuncName()
        {
            return "GetGoodNum";
        }
    }
    /// <summary>
    /// 随机选择靓号
    /// </summary>
    public class RandGoodNum : Activity<RandGoodNumReq, RandGoodNumRes>
    {
        public RandGoodNum(RandGoodNumReq req)
            : base(req)
        { }

        protected override string GetFuncName()
        {
            return "RandGoodNum";
        }
    }
    /// <summary>
    /// 绑定靓号
    /// </summary>
    public class BindGoodNum : Activity<BindGoodNumReq, BindGoodNumRes>
    {
        public BindGoodNum(BindGoodNumReq req)
            : base(req)
        { }

        protected override string GetFuncName()
        {
            return "BindGoodNum";
        }
    }
    /// <summary>
    /// 使用钻石购买靓号
    /// </summary>
    public class BuyRockGoodNum : Activity<BuyRockGoodNumReq, BuyRockGoodNumRes>
    {
        public BuyRockGoodNum(BuyRockGoodNumReq req)
            : base(req)
        { }

        /// <summary>
        /// The function name is a plain literal; the compiler checks the message types but not this
        /// string.
        /// </summary>
        protected override string GetFuncName()
        {
            return "BuyRockGoodNum";
        }
    }
    /// <summary>
    /// 靓号列表
    /// </summary>
    public class GoodNumList : Activity<GoodNumListReq, GoodNumListRes>
    {
        public GoodNumList(GoodNumListReq req)
            : base(req)
        { }

        protected override string GetFuncName()
        {
            return "GoodNumList";
        }
    }
    /// <summary>
    /// 购买靓号增加一个可存靓号的格子
    /// </summary>
    public class BuyGoodNumSlot : Activity<BuyGoodNumSlotReq, BuyGoodNumSlotRes>
    {
        public BuyGoodNumSlot(BuyGoodNumSlotReq req)
            : base(req)
        { }

        protected override string GetFuncName()
        {
            return "BuyGoodNumSlot";
        }
    }
    /// <summary>
    /// 使用靓号
    /// </summary>
    public class UseGoodNum : Activity<UseGoodNumReq, UseGoodNumRes>
    {
        public UseGoodNum(UseGoodNumReq req)
            : base(req)
        { }

        protected override string GetFuncName()
        {
            return "UseGoodNum";
        }
    }
    /// <summary>
    /// 删除靓号
    /// </summary>
    public class DelGoodNum : Activity<DelGoodNumReq, DelGoodNumRes>
    {
        /// <summary>
        /// DelGoodNum is its own function with its own messages, not a mode of UseGoodNum.
        /// </summary>
        public DelGoodNum(DelGoodNumReq req)
            : base(req)
        { }

        protected override string GetFuncName()
        {
            return "DelGoodNum";
        }
    }
    /// <summary>
    /// 上/中/下周榜单活动
    /// </summary>
    public class GuaranteedAward : Activity<GuaranteedAwardReq, GuaranteedAwardRes>
    {
        /// <summary>
        /// The ranking and statistics calls from GuaranteedAward to CountSort follow the same
        /// pattern, each with a dedicated request and reply message.
        /// </summary>
        public GuaranteedAward(GuaranteedAwardReq req)
            : base(req)
        { }

        protected override string GetFuncName()
        {
            return "GuaranteedAward";
        }
    }
    /// <summary>
    /// 活动 - 用户充值支出统计
    /// </summary>
    public class GetPlayerPay : Activity<GetPlayerPayReq, GetPlayerPayRes>
    {
        /// <summary>
        /// Constructed with a GetPlayerPayReq; the reply is typed as GetPlayerPayRes through the
        /// generic argument.
        /// </summary>
        public GetPlayerPay(GetPlayerPayReq req)
            : base(req)
        { }

        protected override string GetFuncName()
        {
            return "GetPlayerPay";
        }
    }
    /// <summary>
    /// 活动 - 500家房间榜
    /// </summary>
    public class PlayerSort : Activity<PlayerSortReq, PlayerSortRes>
    {
        /// <summary>
        /// PlayerSort and RoomSort are distinct functions with distinct message types, even though
        /// both are ranking lists.
        /// </summary>
        public PlayerSort(PlayerSortReq req)
            : base(req)
        { }

        protected override string GetFuncName()
        {
            return "PlayerSort";
        }
    }
    /// <summary>
    /// 活动 - 活跃度排行榜
    /// </summary>
    public class RoomSort : Activity<RoomSortReq, RoomSortRes>
    {
        public RoomSort(RoomSortReq req)
            : base(req)
        { }

        protected override string GetFuncName()
        {
            return "RoomSort";
        }
    }
    /// <summary>
    /// 活动 - 蛋壳下数量排行榜
    /// </summary>
    public class CountSort : Activity<CountSortReq, CountSortRes>
    {
        public CountSort(CountSortReq req)
            : base(req)
        { }

        protected override string GetFuncName()
        {
            return "CountSort";
        }
    }
    /// <summary>
    /// 活动 - 皮肤设置（自定义UI主题）
    /// </summary>
    public class GetTheme : Activity<GetThemeReq, GetThemeRes>
    {
        /// <summary>
        /// No other theme call is declared in this file.
        /// </summary>
        public GetTheme(GetThemeReq req)
            : base(req)
        { }

        protected override string GetFuncName()
        {
            return "GetTheme";
        }
    }
}
