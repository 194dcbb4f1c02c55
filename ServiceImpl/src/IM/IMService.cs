/*
 * Wires the IM sub-services to one shared IMSession and drives them from the service lifecycle.
 * onStart builds the services and starts the friendship and greeting listeners. onLogin stores the
 * user id, initializes the SDK, requests a signature whose arrival logs into IM, and starts the
 * three friend-list loads. onStop uninitializes the SDK and stops the listeners, and onLogout logs
 * out of IM and clears session state.
 */
using Google.Protobuf;
using LibCore;
using LibCore.Network;
using LibCore.Service;
using Pb;
using Protocol.Api.UserStatus;
using ServiceApi.IM;
using ServiceApi.IM.BaseMgr;
using ServiceApi.IM.bean;
using ServiceApi.IM.Event;
using ServiceApi.User;
using ServiceApi.User.Bean;
using ServiceImpl.IM.BaseMgr;
using System;

namespace ServiceImpl.IM
{
    public class IMService : AbsXService, IIMService
    {
        private const string TAG = "IMService";

        private IMSession mIMSession;
        private FriendShipService mFriendShipService;
        private TIMService mIMConverServce;
        private SendMsgService mSendMsgService;
        private SysMessageService mSysMessageService;
        private SayHelloService mSayHelloService;

        public override void onStart()
        {
            Log.L.debug("消息  IM_onStart().....................................");
            mIMSession = new IMSession();
            mIMConverServce = new TIMService(mIMSession);
            // The init path is created right after the TIM service is built, before SendMsgService
            // is given that service.
            mIMConverServce.CreateInitPath();
            mSendMsgService = new SendMsgService(mIMConverServce);
            mFriendShipService = new FriendShipService(mIMSession);
            mFriendShipService.startListen();
            mSysMessageService = new SysMessageService(mIMSession);
            mSayHelloService = new SayHelloService();
            mSayHelloService.startListen();
        }

        //绑定初始化
        public override void onLogin()
        {
            Log.L.debug("消息  IM_ONLOGIN.....................................");
            // CurrentId must be set first because the SDK init, the signature request and the
            // local mail query all take it.
            mIMSession.CurrentId = ((ServiceApi.User.Bean.UserBean)SC.Get<IUserService>().getUserSession().GetMasterProfile()).Id;
            mIMConverServce.initSDK(mIMSession.CurrentId);
            getImSig(mIMSession.CurrentId);
            // The three loads start without being awaited and run concurrently; FriendShipService
            // counts their completions to publish LoadFriendFinish.
            mFriendShipService.getBlackListFromServer(FriendType.FtBan);
            mFriendShipService.getFriendListFromServer(FriendType.FtFriend);
            mFriendShipService.getFocusListFromServer(FriendType.FtFollow);
            mSysMessageService.queryLocalHistoryMsgMail(mIMSession.CurrentId);
            mSysMessageService.startListen();
        }

        //取消绑定
        public override void onStop()
        {
            Log.L.debug("消息 onStop UnInitSDK.....................................");
            mIMConverServce.UnInitSDK();
            mFriendShipService.stopListen();
            mSysMessageService.stopListen();
            mSayHelloService.stopListen();
        }

        public override void onLogout()
        {
            mIMConverServce.LogoutIM();
            mIMSession.reset();
            // Resetting the counter lets the next login's three loads publish LoadFriendFinish
            // again.
            mFriendShipService.LoadListTimes = 0;
            base.onLogout();
        }

        public IImSession getIMSession()
        {
            return mIMSession;
        }

        public IFriendShipService GetFriendShipService()
        {
            return mFriendShipService;
        }

        public ITIMService GetTIMService()
        {
            return mIMConverServce;
        }

        public ISendMsgService GetSendMsgService()
        {
            return mSendMsgService;
        }

        public ISysMessageService GetSysMessageService()
        {
            return mSysMessageService;
        }

        //获取UserSig
        public async void getImSig(long id)
        {
            // If the request fails, nothing happens and no IM login is attempted.
            NetworkResult<UserSigRes> data = await new UserSig(new UserSigReq()).Execute<UserSigRes>();
            if (data.IsSuccess)
            {
                UserSigRes response = data.Response;
                Log.L.debug(IMService.TAG, "IMSig received");
                string userSig = response.Sig.ToString();
                // IM login happens only here, after the signature arrives, so it can finish after
                // onLogin has already returned.
                loginIM(id, userSig);
            }
        }

        private void loginIM(long id, string sig)
        {
            mIMConverServce.LoginIM(id, sig);
        }

        public ISayHelloService GetSayHelloService()
        {
            return mSayHelloService;
        }
    }
}
