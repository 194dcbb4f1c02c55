/*
 * Turns week-star messages into local chat lines. Both the week-star payload and the system notice
 * carry text that AddWeekNotice wraps in a week-notice TalkMessage tagged with the user's own id.
 * The message is then handed to the talk controller given at construction.
 */
using LibCore;

namespace ServiceImpl.Room.Basic
{
    /// <summary>
    /// 系统通知
    /// </summary>
    public class SystemNoticeCtrl:BaseCtrl, ServiceApi.Room.BaseMgr.ISystemNoticeCtrl
    {
        private ServiceApi.Room.BaseMgr.ITalkCtrl TalkCtrl;
        public SystemNoticeCtrl(ServiceApi.Room.BaseMgr.ITalkCtrl talkCtrl)
        {
            TalkCtrl = talkCtrl;
        }
        public override void onEnterRoom(Pb.EnterRoomRes response)
        {
            base.onEnterRoom(response);
        }
        public override void onLeaveRoom()
        {
            base.onLeaveRoom();
        }

        /// <summary>
        /// 本周之星
        /// </summary>
        /// <param name="weekStar"></param>
        public void OnWeekStar(Pb.WeekStar weekStar)
        {
            Log.L.info(this, "OnWeekStar: {0}",weekStar.Content);
            AddWeekNotice(weekStar.Content, mRoomSession.GetMasterInfo().getMyId());
        }

        public void OnWeekStarNotice(Pb.SystemMsgNotice weekStarNotice)
        {
            Log.L.info(this, "OnWeekStarNotice: {0}", weekStarNotice.Msg);
            AddWeekNotice(weekStarNotice.Msg, mRoomSession.GetMasterInfo().getMyId());
        } 
   
        private void AddWeekNotice(string content,long playerId)
        {
            // Notices that arrive while not in a room are dropped rather than queued.
            if (mRoomSession.isEnterRoom())
            {
                ServiceApi.Room.TalkMessage msg = new ServiceApi.Room.TalkMessage();
                msg.Id = playerId;
                msg.Content = content;
                ServiceApi.Room.Bean.Talk talk = new ServiceApi.Room.Bean.Talk();
                // An empty Talk is attached, since the notice carries only text.
                msg.Data = talk;
                msg.Type = ServiceApi.Room.RoomTalkType.TYPE_WEEK_NOTICE;
                TalkCtrl.AddToLocalChat(msg);
            }            
        }
    }
}
