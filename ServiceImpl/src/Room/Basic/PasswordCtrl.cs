/*
 * Stores the password of each entered room in persistent core settings under a key built from the
 * user id and room id. The value is written from the enter response on every room entry and read
 * back by GetRoomPassword.
 */
using LibCore;
using LibCore.Service;
using Pb;
using ServiceApi.Room;
using ServiceApi.Room.BaseMgr;
using ServiceApi.User;
using ServiceApi.User.Bean;

namespace ServiceImpl.Room.Basic
{
    public class PasswordCtrl : BaseCtrl, IPasswordCtrl
    {
        const string ROOM_PWD = "room_pwd";

        public string GetRoomPassword(long roomId)
        {
            // Returns an empty string when nothing is stored under the key.
            return CoreValue.Instance.CoreSettings.GetStringValue(this.GetPwdKey(roomId), "");
        }

        public override void onEnterRoom(EnterRoomRes response)
        {
            base.onEnterRoom(response);
            CoreValue.Instance.CoreSettings.SetStringValue(this.GetPwdKey(mRoomSession.GetRoomBaseInfo().RoomId), response.Password);
        }


        public override void onLeaveRoom()
        {
            base.onLeaveRoom();
        }

        private string GetPwdKey(long roomId)
        {
            // The prefix, user id and room id are joined with no separator; for example, uid 12
            // and room 345 give "room_pwd12345".
            return string.Format("{0}{1}{2}", ROOM_PWD, GetUid(), roomId);
        }

        private long GetUid()
        {
            return ((UserBean)SC.Get<IUserService>().getUserSession().GetMasterProfile()).Id;
        }
    }
}
