/*
 * Routes each push of the current room by its numeric command ID to the controller method for that
 * push, casting the message to the protobuf type that ID carries. IDs with no case are published
 * on the event bus as they are.
 */
using System.Collections.Generic;
using Google.Protobuf;
using LibCore;
using Pb;
using ServiceImpl.Room.Basic;

namespace ServiceImpl.Room
{
    /// <summary>
    /// Hands each push of the current room to the controller that owns it; a push with no
    /// controller method goes on the event bus, where controllers and views handle it by type.
    /// </summary>
    public partial class RoomPush
    {
        private void DispatchCurrentRoomMsg(int cmdID, IMessage message, IDictionary<string, string> opt)
        {
            // The three controllers used by several cases are fetched and cast once per push; the
            // settings and system-notice controllers are fetched only in their own cases. A getter
            // returning another type, or a message that is not the type its ID implies, throws
            // InvalidCastException.
            var talk = (TalkCtrl)RoomBaseMgr.getTalkCtrl();
            var users = (UserListCtrl)RoomBaseMgr.getUserListCtrl();
            var mate = (MateCtrl)RoomBaseMgr.getMateCtrl();
            switch (cmdID)
            {
                case 100001: users.OnPlayerEnterPush((BroadcastPlayerEnter)message); break;
                case 100002: users.OnPlayerLeavePush((BroadcastPlayerLeave)message); break;
                case 100051: ((SettingCtrl)RoomBaseMgr.getSettingCtrl()).OnReceptionPush((BroadcastReception)message); break;
                case 100125: talk.OnChatPush((BroadcastChat)message); break;
                case 100126: talk.OnPlayDicePush((BroadcastPlayDice)message); break;
                case 100130: mate.OnStartMateChoicePush((BroadcastStartMateChoice)message); break;
                case 100131: mate.OnMateChoiceNumPush((BroadcastMateChoiceNum)message); break;
                case 100132: mate.OnMateChoiceResultPush((BroadcastMateChoiceResult)message); break;
                case 100133: mate.OnMateRoomMatchPush((BroadcastMateRoomMatch)message); break;
                case 100134: mate.OnMateNotMatchPush((BroadcastMateNotMatch)message); break;
                case 100135: mate.OnMateChairGoldStreamPush((BroadMateChairGoldStream)message); break;
                case 100136: talk.OnDragonBallPush((BroadcastDragonBall)message); break;
                case 101002: talk.OnSystemMsgNoticePush((SystemMsgNotice)message); break;
                case 101010: ((SystemNoticeCtrl)RoomBaseMgr.GetSystemNoticeCtrl()).OnWeekStar((WeekStar)message); break;
                // 101002 and 101012 both carry SystemMsgNotice but go to different controllers.
                case 101012: ((SystemNoticeCtrl)RoomBaseMgr.GetSystemNoticeCtrl()).OnWeekStarNotice((SystemMsgNotice)message); break;
                // The message object itself is published, so subscribers distinguish these pushes
                // by message type, not by ID.
                default: EventBus.Publish(message); break;
            }
        }
    }
}
