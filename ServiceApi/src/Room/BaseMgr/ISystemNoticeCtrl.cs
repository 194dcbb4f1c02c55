using Pb;

namespace ServiceApi.Room.BaseMgr
{
    /// <summary>
    /// 房间内通知
    /// </summary>
    public interface ISystemNoticeCtrl
    {
        /// <summary>
        /// 房间内周星通知
        /// </summary>
        /// <param name="weekStarNotice"></param>
        void OnWeekStarNotice(SystemMsgNotice weekStarNotice);

        /// <summary>
        /// 房间内用户的周星表演
        /// </summary>
        /// <param name="weekStar"></param>
        void OnWeekStar(WeekStar weekStar);
    }
}
