/*
 * Declares one handler per chair or room push, each taking the decoded message for that push. The
 * pushes cover occupancy, the chair queue, chair status and speaking, moves, accompaniment, audio
 * offline and volume, and in-room name and icon changes. They also cover room settings, the
 * intimate chair list, admin actions and player effects.
 */
using Pb;
using static ServiceApi.Live.LiveEvent;
using ServiceApi.Effect.EffectEvent;

namespace ServiceImpl.Room.Basic.Chair.RoomPush
{
    public interface IChairPush
    {
        void chairPlayerChange(BroadcastChair broadcastChair);

        void chairPlayerLeave(BroadcastChairLeave chairLeaveData);

        void optChairQueue(BroadcastChairQueueOpt chairQueueOpt);

        void chairStatusChange(BroadcastChairStatus chairStatus);

        void chairBanSpeakChange(BroadcastChairSpeak chairSpeak);

        void chairSpeakOnOffEvent(BroadcastChairSpeakOnOff chairSpeakOnOff);

        /// <summary>
        /// Unlike the observer's onMoveChair, which gets only two chair ids, this receives the
        /// whole BroadcastChairMove message.
        /// </summary>
        void onChairMoveChange(BroadcastChairMove chairMove);

        void onAccompanyOnOffEvent(BroadcastAccompanyOnOff accompanyOnOff);

        void onAudioUserOffline(OnUserOffline onUserOffline);

        void onTMGSpeakerBackEvent(OnSpeakerVolume speakerVolume);

        void onUserInRoomNameChange(BroadcastUpdatePlayerName nameRefresh);

        void onUserInRoomIconChange(BraodUpdateIcon iconRefresh);

        void roomSettingEvent(BroadcastRoomSet roomSet);

        void intimateChairListUpdate(BroadcastIntimateChairList intimateChairList);

        void broadcastChairAdminOpt(BroadcastChairAdminOpt chairAdminOpt);

        //禁言麦位
        void chairBanQueue(BroadcastChairBanQueue chairBanQueue);

        //全部下麦
        void clearChairQueue(BroadcastClearChairQueue clearChairQueue);

        //用户加入
        void addChairQueue(BroadcastAddChairQueue addChairQueue);

        //更改坐椅效果
        void changePlayerEffect(PlayerEffectEvent effectEvent);
    }
}
