/*
 * Room service entry point. On start it creates one RoomSession and one RoomBaseMgr that shares
 * that session. It forwards re-login to the manager and exposes both objects, which are null until
 * onStart has run.
 */
using LibCore;
using Log;
using ServiceApi.Room;
using ServiceApi;
using ServiceApi.Room.BaseMgr;
using ServiceApi.Room.Session;

namespace ServiceImpl.Room
{
    class RoomService : LibCore.Service.AbsXService, global::ServiceApi.Room.IRoomService
    {
        private RoomSession mRoomSession;
        private RoomBaseMgr mRoomBaseMgr;

        public void onStart()
        {
            mRoomSession = new RoomSession();
            mRoomBaseMgr = new RoomBaseMgr(mRoomSession);
        }
        
        /// <summary>
        /// The base re-login handling runs before the room manager's own.
        /// </summary>
        public override void onReLogin()
        {
            base.onReLogin();
            mRoomBaseMgr.OnReLogin();
        }

        public IRoomBaseMgr GetRoomBaseMgr()
        {
            return mRoomBaseMgr;
        }

        public IRoomSession GetRoomSession()
        {
            return mRoomSession;
        }
    }
}
