/*
 * Getter-only view of the current room's state. It is split into per-topic info objects: base
 * info, owner, master, chairs, settings, users, ranks, talk, matching, gift receivers, fast
 * replies and config. It also has three boolean status checks.
 */
using ServiceApi.Room.Bean;

namespace ServiceApi.Room.Session
{
    public interface IRoomSession
    {
        //房间基本信息
        RoomBaseInfo GetRoomBaseInfo();

        //房主信息
        RoomOwnerInfo GetRoomOwnerInfo();

        //主持人信息
        MasterInfo GetMasterInfo();

        //坐席信息
        ChairsInfo GetChairsInfo();

        /// <summary>
        /// Same RoomTicket type that IRoomBaseMgr.EnterRoom accepts.
        /// </summary>
        RoomTicket GetRoomTicket();

        //房间设置信息
        SettingInfo GetSettingInfo();

        //用户列表信息
        UserListInfo GetUserListInfo();

        //排行榜信息
        RankListInfo GetRankListInfo();
        //会话聊天信息
        TalkInfo GetTalkInfo();

        //匹配信息
        MateInfo GetMateInfo();

        //礼物接收者信息
        GiftReceiverInfo GetGiftReceiverInfo();
        //快捷回复信息
        FastReplyInfo GetFastReplyInfo();
        //房间配置信息
        RoomConfigInfo GetRoomConfigInfo();

        bool isSelfRoom();

        bool isEnterRoom();

        bool isRejoin();
    }
}
