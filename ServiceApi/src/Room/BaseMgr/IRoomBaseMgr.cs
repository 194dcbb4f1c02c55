using LibCore.Network;
using Pb;
using ServiceApi.Room.Bean;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ServiceApi.Room.BaseMgr
{
    /// <summary>
    /// Room actions. Each get method returns the controller for one area of a room.
    /// </summary>
    public interface IRoomBaseMgr
    {
        /// <summary>
        /// 进入房间
        /// </summary>
        /// <param name="roomTicket"></param>
        Task<NetworkError> EnterRoom(RoomTicket roomTicket);

        /// <summary>
        /// 离开房间
        /// </summary>
        /// <returns></returns>
        void leaveRoom();

        /// <summary>
        /// 踢出房间
        /// </summary>
        /// <param name="playerId"></param>
        void KickoutRoom(long playerId);

        /// <summary>
        /// 获取房间列表
        /// </summary>
        /// <param name="roomIds"></param>
        /// <returns></returns>
        Task<List<RoomInfoExt>> GetRoomInfoList(List<long> roomIds);

        /// <summary>
        /// 获取麦序控制
        /// </summary>
        /// <returns></returns>
        IChairCtrl getChairCtrl();

        /// <summary>
        /// 获取密码控制
        /// </summary>
        /// <returns></returns>
        IPasswordCtrl getPasswordCtrl();

        /// <summary>
        /// 获取设置控制
        /// </summary>
        /// <returns></returns>
        ISettingCtrl getSettingCtrl();

        /// <summary>
        /// 获取用户列表控制
        /// </summary>
        /// <returns></returns>
        IUserListCtrl getUserListCtrl();

        /// <summary>
        /// 获取对话控制
        /// </summary>
        /// <returns></returns>
        ITalkCtrl getTalkCtrl();

        /// <summary>
        /// 获取匹配控制
        /// </summary>
        /// <returns></returns>
        IMateCtrl getMateCtrl();

        /// <summary>
        /// 获取活动室控制
        /// </summary>
        /// <returns></returns>
        IActivityCtrl getActivityCtrl();

        /// <summary>
        ///  获取房间内通知
        /// </summary>
        /// <returns></returns>
        ISystemNoticeCtrl GetSystemNoticeCtrl();

        /// <summary>
        ///  获取房间排行榜
        /// </summary>
        /// <returns></returns>
        IRankListCtrl GetRankListCtrl();

        /// <summary>
        /// Gives access to the room's audio configuration.
        /// </summary>
        IRoomAudioCtrl GetRoomAudioCtrl();


    }
}
