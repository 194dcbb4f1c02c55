/*
 * Declares the friend-service calls. The abstract Friend class fixes one servant name for all of
 * them, and each derived class binds one protobuf request and reply pair and returns one function
 * name. Follow, alias, list, private message, intimacy and greeting operations all share this
 * servant. A call is prepared by constructing the class with its request message, and no other
 * state is kept in the file.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    /// <summary>
    /// Both type parameters must be protobuf messages, and the constructor only forwards the
    /// request to AppFunction.
    /// </summary>
    public abstract class Friend<TRequest, TResponse> : AppFunction<TRequest, TResponse>
        where TRequest : Google.Protobuf.IMessage
        where TResponse : Google.Protobuf.IMessage
    {
        public Friend(TRequest request) : base(request) { }
        protected override string GetServantName()
        {
            // Every leaf in this file inherits this string, so changing it moves all the friend
            // calls at once.
            return "friend.FriendExtObj";
        }
    }

    /// <summary>
    /// 好友关注/取消
    /// </summary>
    public class FriendOper : Friend<FriendOperReq, FriendOperRes>
    {
        public FriendOper(FriendOperReq req)
            : base(req)
        {
        }

        protected override string GetFuncName()
        {
            // As in every leaf here, the function name is a literal equal to the class name; it
            // and the servant name from Friend are the two names the class supplies for the call.
            return "FriendOper";
        }
    }

    /// <summary>
    /// 获取单点登录state
    /// </summary>
    public class UserSig : Friend<UserSigReq, UserSigRes>
    {
        /// <summary>
        /// Typed by UserSigReq and UserSigRes, yet it is served by the same friend servant as the
        /// follow calls rather than by a separate one.
        /// </summary>
        public UserSig(UserSigReq req)
            : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "UserSig";
        }
    }

    /// <summary>
    /// 修改备注
    /// </summary>
    public class FriendAlias : Friend<FriendAliasReq, FriendCommonRes>
    {
        /// <summary>
        /// FriendAlias replies with FriendCommonRes, a shared reply type rather than one specific
        /// to aliases, so reply handling must expect that type.
        /// </summary>
        public FriendAlias(FriendAliasReq req)
            : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "FriendAlias";
        }
    }
    /// <summary>
    /// 获取好友及粉丝列表
    /// </summary>
    public class FriendList : Friend<FriendListReq, FriendListRes>
    {
        /// <summary>
        /// The generic arguments accept only a FriendListReq, so passing any other message type
        /// fails to compile.
        /// </summary>
        public FriendList(FriendListReq req)
            : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "FriendList";
        }
    }
    /// <summary>
    /// 获取私聊消息
    /// </summary>
    public class PrivateMessageList : Friend<PrivateMessageListReq, PrivateMessageListRes>
    {
        /// <summary>
        /// All parameters travel in the PrivateMessageListReq message; this class adds none of its
        /// own.
        /// </summary>
        public PrivateMessageList(PrivateMessageListReq req)
            : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "PrivateMessageList";
        }
    }
    /// <summary>
    /// 好友列表感兴趣接口
    /// </summary>
    public class FriendsUnFollow : Friend<FriendsUnFollowReq, FriendsUnFollowRes>
    {
        public FriendsUnFollow(FriendsUnFollowReq req)
            : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "FriendsUnFollow";
        }
    }
    /// <summary>
    /// 好友列表感亲密焕焕
    /// </summary>
    public class IntimateList : Friend<IntimateListReq, IntimateListRes>
    {
        public IntimateList(IntimateListReq req)
            : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "IntimateList";
        }
    }
    /// <summary>
    /// 申请亲密
    /// </summary>
    public class ApplyIntimate : Friend<ApplyIntimateReq, ApplyIntimateRes>
    {
        /// <summary>
        /// ApplyIntimate, ReplyIntimate and DismissIntimate each have distinct request and reply
        /// types, so their results cannot go through one typed handler without conversion.
        /// </summary>
        public ApplyIntimate(ApplyIntimateReq req)
            : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "ApplyIntimate";
        }
    }
    /// <summary>
    /// 答复亲密
    /// </summary>
    public class ReplyIntimate : Friend<ReplyIntimateReq, ReplyIntimateRes>
    {
        public ReplyIntimate(ReplyIntimateReq req)
            : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "ReplyIntimate";
        }
    }
    /// <summary>
    /// 解除亲密
    /// </summary>
    public class DismissIntimate : Friend<DismissIntimateReq, DismissIntimateRes>
    {
        public DismissIntimate(DismissIntimateReq req)
            : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "DismissIntimate";
        }
    }
    /// <summary>
    /// 亲密大盒子
    /// </summary>
    public class AddIntimateSlot : Friend<AddIntimateSlotReq, AddIntimateSlotRes>
    {
        /// <summary>
        /// Only the function name and message types set this apart from the other intimacy calls;
        /// any slot parameters ride in AddIntimateSlotReq.
        /// </summary>
        public AddIntimateSlot(AddIntimateSlotReq req)
            : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "AddIntimateSlot";
        }
    }
    /// <summary>
    /// 解除亲密纪念
    /// </summary>
    public class GetIntimateRecord : Friend<GetIntimateRecordReq, GetIntimateRecordRes>
    {
        public GetIntimateRecord(GetIntimateRecordReq req)
            : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "GetIntimateRecord";
        }
    }
    /// <summary>
    /// 接受打招呼
    /// </summary>
    public class AcceptGreet : Friend<AcceptGreetReq, AcceptGreetRes>
    {
        /// <summary>
        /// AcceptGreet, CancelGreet, ReplyGreet and the three greeting-text calls go to the same
        /// friend servant as the follow calls, and differ only by function name and message types.
        /// </summary>
        public AcceptGreet(AcceptGreetReq req)
            : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "AcceptGreet";
        }
    }
    /// <summary>
    /// 取消打招呼
    /// </summary>
    public class CancelGreet : Friend<CancelGreetReq, CancelGreetRes>
    {
        public CancelGreet(CancelGreetReq req)
            : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "CancelGreet";
        }
    }
    /// <summary>
    /// 打招呼文案列表
    /// </summary>
    public class GreetContentList : Friend<GreetContentListReq, GreetContentListRes>
    {
        public GreetContentList(GreetContentListReq req)
            : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "GreetContentList";
        }
    }
    /// <summary>
    /// 添加打招呼文案
    /// </summary>
    public class AddGreetContent : Friend<AddGreetContentReq, AddGreetContentRes>
    {
        /// <summary>
        /// Adding and deleting greeting text use separate function names and message types; no
        /// combined edit call is declared in this file.
        /// </summary>
        public AddGreetContent(AddGreetContentReq req)
            : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "AddGreetContent";
        }
    }
    /// <summary>
    /// 删除打招呼文案
    /// </summary>
    public class DelGreetContent : Friend<DelGreetContentReq, DelGreetContentRes>
    {
        public DelGreetContent(DelGreetContentReq req)
            : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "DelGreetContent";
        }
    }
    /// <summary>
    /// 回复打招呼
    /// </summary>
    public class ReplyGreet : Friend<ReplyGreetReq, ReplyGreetRes>
    {
        public ReplyGreet(ReplyGreetReq req)
            : base(req)
        {
        }

        protected override string GetFuncName()
        {
            // A typo in this literal compiles cleanly, whereas a mistake in the type arguments
            // would not.
            return "ReplyGreet";
        }
    }
}
