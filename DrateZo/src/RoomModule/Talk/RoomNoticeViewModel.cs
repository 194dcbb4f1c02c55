/*
 * Keeps the room notice panel current. RoomBaseInfo is read live from the room session each time,
 * so joining a room or changing a room setting only needs to raise a change of RoomBaseInfo for
 * its bindings to read the new greeting and notice.
 */
using LibCore;
using LibCore.Service;
using ServiceApi.Room;
using ServiceApi.Room.Session;
using Stylet;
using static ServiceApi.Room.RoomEvent;

namespace DrateZo.Pages.RoomModule.Talk
{
    /// <summary>
    /// 房间公告: shows the room's greeting and notice from the room session.
    /// </summary>
    public class RoomNoticeViewModel : Screen, IHandle<JoinRoomSuccessEvent>, IHandle<RoomSettingEvent>
    {
        public RoomBaseInfo RoomBaseInfo => SC.Get<IRoomService>().GetRoomSession().GetRoomBaseInfo();

        public RoomNoticeViewModel()
        {
            EventBus.Subscribe(this);
        }

        public void Handle(JoinRoomSuccessEvent message)
        {
            OnPropertyChanged(nameof(RoomBaseInfo));
        }

        public void Handle(RoomSettingEvent message)
        {
            OnPropertyChanged(nameof(RoomBaseInfo));
        }
    }
}
