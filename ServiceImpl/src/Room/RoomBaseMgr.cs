/*
 * Runs one room session for the client: it builds eleven controllers, binds them all to the same
 * RoomSession and starts listening for room pushes. EnterRoom sends the entry request. On success
 * it fills the session from the response, then notifies each controller and publishes
 * JoinRoomSuccessEvent; on failure it publishes JoinRoomFailureEvent with the server's code and
 * message. leaveRoom resets local state before telling the server, and OnReLogin repeats the entry
 * with the saved ticket marked as a rejoin.
 */
using System.Collections.Generic;
using Google.Protobuf;
using LibCore.Service;
using Log;
using Protocol;
using Protocol.Api;
using ServiceApi.Room;
using ServiceApi.Room.BaseMgr;
using ServiceApi.Room.Bean;
using ServiceApi.Room.Session;
using ServiceImpl.Room.Basic;
using System.Linq;
using Pb;
using LibCore.Network;
using System.Threading.Tasks;
using LibCore;

namespace ServiceImpl.Room
{
    public class RoomBaseMgr : IRoomBaseMgr
    {
        private readonly string TAG = "RoomBaseMgr";

        private RoomSession mRoomSession;
        private List<BaseCtrl> mCtrlList = new List<BaseCtrl>();

        private ActivityCtrl mActivityCtrl;
        private ChairCtrl mChairCtrl;
        private MateCtrl mMateCtrl;
        private NetworkCtrl mNetworkCtrl;
        private PasswordCtrl mPasswordCtrl;
        private ReconnectCtrl mReconnectCtrl;
        private SettingCtrl mSettingCtrl;
        private SystemNoticeCtrl mSystemNoticeCtrl;
        private TalkCtrl mTalkCtrl;
        private UserListCtrl mUserListCtrl;
        private RankListCtrl mRankListCtrl;
        private RoomPush RoomPush;

        public RoomBaseMgr(RoomSession roomSession)
        {
            mRoomSession = roomSession;

            this.RoomPush = new RoomPush(this);

            // TalkCtrl is built first because the mate, setting, system notice and user list
            // controllers take it in their constructors.
            mTalkCtrl = new TalkCtrl();

            mChairCtrl = new ChairCtrl();

            mMateCtrl = new MateCtrl(mTalkCtrl);

            mNetworkCtrl = new NetworkCtrl();

            mPasswordCtrl = new PasswordCtrl();

            mReconnectCtrl = new ReconnectCtrl();

            mSettingCtrl = new SettingCtrl(mTalkCtrl);

            mSystemNoticeCtrl = new SystemNoticeCtrl(mTalkCtrl);

            mUserListCtrl = new UserListCtrl(mTalkCtrl);

            mRankListCtrl = new RankListCtrl();

            mActivityCtrl = new ActivityCtrl();

            // List order is the order in which controllers receive the session and the enter and
            // leave calls, from the activity controller first to the rank list controller last.
            mCtrlList.Add(mActivityCtrl);
            mCtrlList.Add(mChairCtrl);
            mCtrlList.Add(mMateCtrl);
            mCtrlList.Add(mNetworkCtrl);
            mCtrlList.Add(mPasswordCtrl);
            mCtrlList.Add(mReconnectCtrl);
            mCtrlList.Add(mSettingCtrl);
            mCtrlList.Add(mSystemNoticeCtrl);
            mCtrlList.Add(mTalkCtrl);
            mCtrlList.Add(mUserListCtrl);
            mCtrlList.Add(mRankListCtrl);

            // Runs only after the list is complete, so every controller holds the session before
            // the push observer is added.
            setRoomSession();
            RoomPush.AddObserver();//添加观察者
        }

        // 绑定session
        private void setRoomSession()
        {
            if (mCtrlList != null)
            {
                foreach (BaseCtrl ctrl in mCtrlList)
                {
                    ctrl.setRoomSession(mRoomSession);
                }
            }
        }

        public RoomSession getRoomSession()
        {
            return mRoomSession;
        }

        // 重新登录
        public async void OnReLogin()
        {
            // Re-enters only when the session says a room was entered. The method is async void,
            // so callers cannot await the re-entry or catch its failures.
            if (!mRoomSession.isEnterRoom())
            {
                return;
            }
            Log.L.info(this, "ReEnter Room");
            RoomTicket roomTicket = mRoomSession.GetRoomTicket();
            roomTicket.setIsRejoin(true);
            // The password comes from the room base info, which InitRoomBaseInfo filled from the
            // last successful entry response.
            roomTicket.setPassword(mRoomSession.GetRoomBaseInfo().Password);
            await EnterRoom(roomTicket);
        }

        public async Task<NetworkError> EnterRoom(RoomTicket roomTicket)
        {
            // The ticket is stored before the request, so it stays in the session even when entry
            // fails.
            mRoomSession.SetRoomTicket(roomTicket);

            // Null or empty strings become "", because Google.Protobuf message string fields
            // reject null.
            EnterRoomReq request = new EnterRoomReq()
            {
                RoomId = roomTicket.getRoomId(),
                Password = string.IsNullOrEmpty(roomTicket.getPassword()) ? "" : roomTicket.getPassword(),
                FollowId = roomTicket.getFollowId(),
                FollowName = string.IsNullOrEmpty(roomTicket.getFollowName()) ? "" : roomTicket.getFollowName(),
                FollowType = roomTicket.getFollowType()
            };
            Log.L.info(TAG, "EnterRoom roomId:  " + roomTicket.getRoomId());
            // RoomPush gets the new room id before the await, not after the response arrives.
            RoomPush.CurrentRoomId = request.RoomId;
            NetworkResult<Pb.EnterRoomRes> result = await new Protocol.Api.UserStatus.EnterRoom(request).Execute<Pb.EnterRoomRes>();
            if (result.IsSuccess)
            {
                //房间会话成功后做的事情
                onEnterRoomSuccess(result.Response);
            }
            else
            {
                onEnterRoomFailed(result.Error); 
            }
            // The error is returned on both paths, so callers check it alongside the published
            // event.
            return result.Error;
        }

        /// <summary>
        /// Order matters here. InitRoomBaseInfo must run before InitMasterInfo, which reads RoomId
        /// from the base info. All session data is filled before controllers and
        /// JoinRoomSuccessEvent subscribers learn of the entry.
        /// </summary>
        private void onEnterRoomSuccess(EnterRoomRes response)
        {
            Log.L.info(TAG, "onEnterRoomSuccess");
            mRoomSession.GetRoomConfigInfo().InitConfig();
            mRoomSession.setIsEnterRoom(true);
            InitRoomBaseInfo(response);
            InitRoomOwenerInfo(response);
            InitMasterInfo(response);
            mRoomSession.GetChairsInfo().setChairBeans(ServiceApi.Room.ConvertUtils.GetChairs(response.Chairs.ToArray()), response.Intimates.ToArray());
            mRoomSession.GetGiftReceiverInfo().UpdateGiftReceivers();
            mRoomSession.GetFastReplyInfo().InitData();

            if (mCtrlList != null)
            {
                foreach (BaseCtrl ctrl in mCtrlList)
                {
                    ctrl.onEnterRoom(response);
                }
            }
            EventBus.Publish(new RoomEvent.JoinRoomSuccessEvent());
        }


        private void onEnterRoomFailed(NetworkError error)
        {
            Log.L.info(TAG, "onEnterRoomFailed");
            //请求进入房间失败
            EventBus.Publish(new RoomEvent.JoinRoomFailureEvent(error.ErrorCode, error.ErrorMsg));
        }

        public async void leaveRoom()
        {
            Log.L.info(this, "leaveRoom");
            // Local state is cleared first, whatever the server replies. LeaveRoomSuccess is
            // published only if the leave request succeeds.
            mRoomSession.setIsEnterRoom(false);

            if (mCtrlList != null)
            {
                foreach (BaseCtrl ctrl in mCtrlList)
                {
                    ctrl.onLeaveRoom();
                }
            }
            // Setting 0 clears the room id held by RoomPush.
            RoomPush.CurrentRoomId = 0;
            mRoomSession.Reset();
            var req = new LeaveRoomReq();
            NetworkResult<LeaveRoomRes> result = await new Protocol.Api.UserStatus.LeaveRoom(req).Execute<LeaveRoomRes>();
            if (result.IsSuccess)
            {
                EventBus.Publish(new RoomEvent.LeaveRoomSuccess());
            }
        }

        /// <summary>
        /// Sends the kick request for playerId. Whatever the reply, no event is published and
        /// nothing is returned to the caller.
        /// </summary>
        public async void KickoutRoom(long playerId)
        {
            var req = new KickoutRoomReq()
            {
                ToPlayerId = playerId
            };
            NetworkResult<KickoutRoomRes> result = await new Protocol.Api.UserStatus.KickoutRoom(req).Execute<KickoutRoomRes>();
        }

        public async Task<List<RoomInfoExt>> GetRoomInfoList(List<long> roomIds)
        {
            // No request is sent for a null or empty id list. Null is returned both here and when
            // the request fails.
            if(roomIds == null || roomIds.Count == 0)
            {
                return null;
            }
            var req = new RoomInfoExtReq();
            foreach(var roomId in roomIds)
            {
                req.RoomId.Add(roomId);
            }

            NetworkResult<RoomInfoExtRes> result = await new Protocol.Api.UserStatus.GetRoomInfoList(req).Execute<RoomInfoExtRes>();
            if (result.IsSuccess)
            {
                return result.Response.Room.ToList();
            }
            return null;
        }



        /// <summary>
        /// Each getter returns the instance built in the constructor, so all callers share it.
        /// </summary>
        public IChairCtrl getChairCtrl()
        {
            return mChairCtrl;
        }

        public IPasswordCtrl getPasswordCtrl()
        {
            return mPasswordCtrl;
        }

        public ISettingCtrl getSettingCtrl()
        {
            return mSettingCtrl;
        }

        public IUserListCtrl getUserListCtrl()
        {
            return mUserListCtrl;
        }

        public ITalkCtrl getTalkCtrl()
        {
            return mTalkCtrl;
        }

        public IMateCtrl getMateCtrl()
        {
            return mMateCtrl;
        }
        public IActivityCtrl getActivityCtrl()
        {
            return mActivityCtrl;
        }

        public ISystemNoticeCtrl GetSystemNoticeCtrl()
        {
            return mSystemNoticeCtrl;
        }

        public IRankListCtrl GetRankListCtrl()
        {
            return mRankListCtrl;
        }

        // 初始化RoomOwner
        private void InitRoomOwenerInfo(EnterRoomRes response)
        {
            mRoomSession.GetRoomOwnerInfo().Name = response.Master.Name;
            mRoomSession.GetRoomOwnerInfo().Icon = response.Master.Icon;
            mRoomSession.GetRoomOwnerInfo().Id = response.Master.Id;
            mRoomSession.GetRoomOwnerInfo().Id2 = response.Master.Id2;
            // ShowId prefers Id2 and falls back to Id when Id2 is 0. For example, Id 1001 with Id2
            // 0 gives 1001, and with Id2 8888 gives 8888.
            mRoomSession.GetRoomOwnerInfo().ShowId = response.Master.Id2 == 0 ? response.Master.Id : response.Master.Id2;
            mRoomSession.GetRoomOwnerInfo().WealthLevel = response.Master.WealthLevel;
            mRoomSession.GetRoomOwnerInfo().CharmLevel = response.Master.CharmLevel;
            mRoomSession.GetRoomOwnerInfo().Flags = response.Master.Flags;
            mRoomSession.GetRoomOwnerInfo().Flags2 = response.Master.Flags2;
            Log.L.info(this, "InitRoomOwenerInfo: {0}", mRoomSession.GetRoomOwnerInfo().ToString());
        }

        private void InitRoomBaseInfo(EnterRoomRes response)
        {
            RoomBaseInfo roomBaseInfo = mRoomSession.GetRoomBaseInfo();
            roomBaseInfo.RoomName = response.Name;
            roomBaseInfo.RoomGreeting = response.Greeting;
            roomBaseInfo.Password = response.Password;
            roomBaseInfo.RoomId = response.RoomId;
            roomBaseInfo.RoomId2 = response.Id2;
            // Same rule as the owner's ShowId: Id2 when it is non-zero, otherwise RoomId.
            roomBaseInfo.ShowId = response.Id2 == 0 ? response.RoomId : response.Id2;
            roomBaseInfo.ViewerNum = response.ViewerNum;
            roomBaseInfo.Heat = response.Heat;
            roomBaseInfo.RoomPattern = response.Pattern;
            roomBaseInfo.AdminType = response.AdminType;
            roomBaseInfo.Type = response.Type;
            roomBaseInfo.AgodaKey = response.AgodaKey;
            roomBaseInfo.Category = response.Category;
            roomBaseInfo.Reception = response.Reception;
            roomBaseInfo.Notice = response.Notice;
            roomBaseInfo.LabelUrl = response.LabelUrl;
            Log.L.info(this, "InitRoomBaseInfo: {0}", roomBaseInfo.ToString());
        }

        private void InitMasterInfo(EnterRoomRes response)
        {
            mRoomSession.GetMasterInfo().AdminType = response.AdminType;
            // IsRoomOwner is true only for RoomAdminType.RatOwner; the wider owner-or-admin check
            // is left to the session.
            mRoomSession.GetMasterInfo().IsRoomOwner = response.AdminType == RoomAdminType.RatOwner;
            mRoomSession.GetMasterInfo().IsOwnerOrAdmin = mRoomSession.IsOwnerOrAdmin(response.AdminType);
            mRoomSession.GetMasterInfo().SetFollowOwner(mRoomSession.GetRoomBaseInfo().RoomId);
        }

        /// <summary>
        /// Audio control is reached through the chair controller rather than held here.
        /// </summary>
        public IRoomAudioCtrl GetRoomAudioCtrl()
        {
            return mChairCtrl.GetRoomAudioCtrl();
        }
    }
}
