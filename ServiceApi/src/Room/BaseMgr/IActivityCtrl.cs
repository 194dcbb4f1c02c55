using LibCore.Network;
using Pb;
using ServiceApi.Room.Bean;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ServiceApi.Room.BaseMgr
{
    /// <summary>
    /// 活动房
    /// </summary>
    public interface IActivityCtrl
    {
        /// <summary>
        /// 检测是否是活动房
        /// </summary>
        /// <param name="roomId"></param>
        /// <returns></returns>
        bool checkActivityRoom(long roomId);

        /// <summary>
        /// 获取活动发言间隔
        /// </summary>
        /// <returns></returns>
        int getActivityRoomTalkInterval();

        /// <summary>
        /// 判断当前主播申请的房间活动是否是有效的
        /// 在有效的情况下才可以申请报名，否则不允许
        /// </summary>
        /// <returns></returns>
        Task<bool> IsRoomActivityValid();

        /// <summary>
        /// 获取有效房间活动
        /// </summary>
        /// <returns></returns>
        Task<IList<Activity>> GetValidActivity();
    }
}
