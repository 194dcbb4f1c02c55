/*
 * Base for room controllers that can form a tree. A parent passes its room session and each enter
 * or leave notification down to every child it holds, and each child passes them on to its own
 * children.
 */
using System.Collections.Generic;
using Pb;
using ServiceApi.Room.Session;

namespace ServiceImpl.Room
{
    using System.Collections.Generic;

    public abstract class BaseCtrl
    {
        protected RoomSession mRoomSession;
        /// <summary>
        /// Created lazily on the first addSubCtrl. Keys come from ctrl.ToString(), which by default
        /// is the type name, so adding two children of one type makes Dictionary.Add throw
        /// ArgumentException.
        /// </summary>
        private Dictionary<string, BaseCtrl> mSubCtrls;
        private readonly object mSyncLock = new object();

        public void addSubCtrl(BaseCtrl ctrl)
        {
            lock (mSyncLock)
            {
                if (mSubCtrls == null)
                {
                    mSubCtrls = new System.Collections.Generic.Dictionary<string, BaseCtrl>();
                }

                mSubCtrls.Add(ctrl.ToString(), ctrl);
            }
        }

        public virtual void setRoomSession(RoomSession roomSession)
        {
            this.mRoomSession = roomSession;

            if (mSubCtrls == null)
            {
                return;
            }

            foreach (BaseCtrl ctrl in mSubCtrls.Values)
            {
                ctrl.setRoomSession(roomSession);
            }
        }

        public RoomSession getRoomSession()
        {
            return this.mRoomSession;
        }

        public virtual void onEnterRoom(EnterRoomRes response)
        {
            if (mSubCtrls == null)
            {
                return;
            }

            foreach (BaseCtrl ctrl in mSubCtrls.Values)
            {
                ctrl.onEnterRoom(response);
            }
        }

        public virtual void onLeaveRoom()
        {
            if (mSubCtrls == null)
            {
                return;
            }
            foreach (BaseCtrl ctrl in mSubCtrls.Values)
            {
                ctrl.onLeaveRoom();
            }
        }

        /// <summary>
        /// Needs setRoomSession to have run with a non-null session first; otherwise mRoomSession
        /// is null and this throws NullReferenceException.
        /// </summary>
        public MasterInfo getMasterInfo()
        {
            return mRoomSession.GetMasterInfo();
        }
    }
}
