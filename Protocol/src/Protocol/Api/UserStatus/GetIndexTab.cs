/*
 * Declares the index-service calls. Index fixes the servant name index.IndexExtObj, and each leaf
 * names one function with its own protobuf request and reply pair. They cover tabs, hot search
 * words, home cards, banners, click counts, room search, maintenance time and activity rooms.
 * Instances hold only the request passed to the constructor.
 */
using System;
using Pb;

namespace Protocol.Api.UserStatus
{
    /// <summary>
    /// The type parameters are limited to protobuf messages, and the class adds only the servant
    /// name on top of AppFunction.
    /// </summary>
    public abstract class Index<TRequest, TResponse> : AppFunction<TRequest, TResponse>
        where TRequest : Google.Protobuf.IMessage
        where TResponse : Google.Protobuf.IMessage
    {
        public Index(TRequest request) : base(request) { }
        protected override string GetServantName()
        {
            return "index.IndexExtObj";
        }
    }

    /// <summary>
    /// 获取热门服务列表接口
    /// </summary>
    public class GetIndexTab : Index<GetIndexTabReq, GetIndexTabRes>
    {
        public GetIndexTab(GetIndexTabReq req)
            : base(req) { }

        protected override string GetFuncName()
        {
            // The function name literal equals the class name in every leaf here, but the two are
            // independent: renaming a class does not change the string, and editing the string
            // does not rename the class.
            return "GetIndexTab";
        }
    }

    /// <summary>
    /// 获取搜索关键词
    /// </summary>
    public class GetHotSearchWord : Index<GetHotSearchWordReq, GetHotSearchWordRes>
    {
        public GetHotSearchWord(GetHotSearchWordReq req)
            : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "GetHotSearchWord";
        }
    }

    /// <summary>
    /// 获取服务列表
    /// </summary>
    public class TabList : Index<TabListReq, TabListRes>
    {
        /// <summary>
        /// TabList and GetIndexTab are separate functions on the same servant, each with its own
        /// message types.
        /// </summary>
        public TabList(TabListReq req)
            : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "TabList";
        }
    }

    /// <summary>
    /// 首页卡片设置
    /// </summary>
    public class UserDefine : Index<UserDefineReq, UserDefineRes>
    {
        public UserDefine(UserDefineReq req)
            : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "UserDefine";
        }
    }

    /// <summary>
    /// 获取app隐私设置
    /// </summary>
    public class GetAppAdConfig : Index<GetAppAdConfigReq, GetAppAdConfigRes>
    {
        public GetAppAdConfig(GetAppAdConfigReq req)
            : base(req)
        { }

        protected override string GetFuncName()
        {
            return "GetAppAdConfig";
        }
    }

    /// <summary>
    /// 获取顶部广告banner
    /// </summary>
    public class GetIndexBanner : Index<IndexBannerReq, IndexBannerRes>
    {
        /// <summary>
        /// The message types are IndexBannerReq and IndexBannerRes, without the Get prefix of the
        /// function name, so a search by function name alone will not find them.
        /// </summary>
        public GetIndexBanner(IndexBannerReq req)
            : base(req)
        { }

        protected override string GetFuncName()
        {
            return "GetIndexBanner";
        }
    }
    /// <summary>
    /// 获取推荐计数接口
    /// </summary>
    public class ClickCount : Index<ClickCountReq, ClickCountRes>
    {
        public ClickCount(ClickCountReq req)
            : base(req)
        { }

        protected override string GetFuncName()
        {
            return "ClickCount";
        }
    }

    /// <summary>
    /// 搜索房间
    /// </summary>
    public class SearchRoom : Index<SearchRoomReq, SearchRoomRes>
    {
        public SearchRoom(SearchRoomReq req)
            : base(req)
        { }

        protected override string GetFuncName()
        {
            return "SearchRoom";
        }
    }

    /// <summary>
    /// 维护时间 
    /// </summary>
    public class CheckMaintain : Index<CheckMaintainReq, CheckMaintainRes>
    {
        /// <summary>
        /// All inputs of the maintenance check go in CheckMaintainReq; the class adds none.
        /// </summary>
        public CheckMaintain(CheckMaintainReq req)
            : base(req)
        { }

        protected override string GetFuncName()
        {
            return "CheckMaintain";
        }
    }
    /// <summary>
    /// 活动房间礼物
    /// </summary>
    public class GetActivityRoom : Index<GetActivityRoomReq, GetActivityRoomRes>
    {
        /// <summary>
        /// Although it concerns activity rooms, this call goes to the index servant, not to the
        /// servant used by the Activity class.
        /// </summary>
        public GetActivityRoom(GetActivityRoomReq req)
            : base(req)
        { }

        protected override string GetFuncName()
        {
            return "GetActivityRoom";
        }
    }
}
