/*
 * Starts the app-level managers when the service starts. A single AppSession is shared by AppInit,
 * which fetches the on/off list, and by AppPush, which listens for pushes that update it. The list
 * is queried without a player id at start, and again with the logged-in user's id at login.
 */
using ServiceApi.App;
using ServiceImpl.App.BaseMgr;
using ServiceImpl.IM.BaseMgr;
using System;

namespace ServiceImpl.App
{
    public class AppService : LibCore.Service.AbsXService, IAppService
    {
        private AppSession mAppSession;
        private AppInit mAppInit;
        private AppPush mAppPush;
        public override void onStart()
        {
            // The push decoders go in with the app's first service, before any connection.
            Protocol.PushMessageRegister.Init();
            mAppSession = new AppSession();
            mAppInit = new ServiceImpl.App.BaseMgr.AppInit(mAppSession);
            mAppPush = new ServiceImpl.App.BaseMgr.AppPush(mAppSession);
            mAppPush.startListen();

            // Fire-and-forget, so onStart returns before the list arrives.
            queryOnOffListAsync();
        }

        public override void onLogin()
        {
            // Assumes the master profile is a UserBean; any other type makes the cast throw.
            var uid = ((ServiceApi.User.Bean.UserBean)LibCore.Service.SC.Get<ServiceApi.User.IUserService>().getUserSession().GetMasterProfile()).Id;
            queryOnOffListAsync(uid);
        }

        public IAppSession GetAppSession()
        {
            return mAppSession;
        }

        public override void onLogout()
        {
            base.onLogout();
        }

        private async void queryOnOffListAsync(long id = 0)
        {

            await mAppInit.queryOnOffList(id);
        }
    }
}
