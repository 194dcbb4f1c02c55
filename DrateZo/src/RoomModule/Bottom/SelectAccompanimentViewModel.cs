using LibCore.Service;
using ServiceApi.Live;
using ServiceApi.Room;
using Stylet;

namespace DrateZo.Pages.RoomModule.Bottom
{
    /// <summary>
    /// 选择伴奏: plays the computer's own sound or a chosen music file into the voice channel, and
    /// tells the room the accompaniment is on once the voice engine plays it.
    /// </summary>
    class SelectAccompanimentViewModel : Screen
    {
        /// <summary>
        /// 播放系统声音
        /// </summary>
        public void PlaySystemAccompany()
        {
            if (SC.Get<ILiveService>().StartSystemAccompany() != 0)
            {
                return;
            }
            SC.Get<IRoomService>().GetRoomBaseMgr().getChairCtrl().SetAccompanyOnOff(true);
        }

        /// <summary>
        /// 播放音乐文件; an empty path plays nothing.
        /// </summary>
        public void PlayFileAccompany(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return;
            }
            SC.Get<ILiveService>().startAccompany(path, true, false, 1);
            if (SC.Get<ILiveService>().CurrentAccompanyType != AccompanyType.ACCOMPANY_TYPE_MFILE)
            {
                return;
            }
            SC.Get<IRoomService>().GetRoomBaseMgr().getChairCtrl().SetAccompanyOnOff(true);
        }
    }
}
