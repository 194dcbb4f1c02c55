/*
 * Runs the user service. On start it builds one UserSession and shares it with the account, login,
 * profile, feedback and push parts, loads the saved accounts, and starts background cleanup of old
 * log files and temporary images. On login it starts push listening, fetches the master's profile
 * and level, and lets feedback upload a pending crash log. On logout it stops listening, and on
 * stop it unsubscribes the account manager from the event bus. The getters return the parts built
 * in onStart, so they hold null until it has run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using LibCore;
using ServiceApi.User;
using ServiceApi.User.BaseMgr;
using ServiceApi.User.Bean;
using ServiceImpl.User.basicMgr;
using LibCore.Service;
using Protocol.Api.OldApi;
using Log;

namespace ServiceImpl.User
{
    class UserService : AbsXService, IUserService
    {
        public static string TAG = "UserService";

        private UserSession mMasterSession;
        private AccountManager mAccountManager;
        private ServiceImpl.User.LoginManager mLoginManager;
        private ProfileManager mProfileManager;
        private FeedBackService mFeedBackService;
        private UserPush mUserPush;

        /**
         * 服务启动
         */
        public override void onStart()
        {
            // Every part below gets this same session object, so it is created first. LoginManager
            // takes the account manager and UserPush takes the login manager, which fixes the
            // order of construction.
            mMasterSession = new UserSession();
            mAccountManager = new AccountManager(mMasterSession);
            mLoginManager = new ServiceImpl.User.LoginManager(mMasterSession, mAccountManager);
            mProfileManager = new ProfileManager(mMasterSession);
            mFeedBackService = new FeedBackService(mMasterSession);
            mUserPush = new UserPush(mMasterSession, mLoginManager);
            // Fills the session's account dictionary from settings before the other parts read it.
            mAccountManager.InitAccountDic();
            // Both cleanups are async void. They run on the thread pool, and onStart returns
            // without waiting for them.
            DisposeLogFiles();
            DisposeTempImage();
        }

        public async void DisposeTempImage()
        {
            await Task.Run(() =>
            {
                var tempPath = Path.Combine(Path.GetTempPath(), "MzTempImage");
                var di = new DirectoryInfo(tempPath);

                // There is nothing to clear if the folder was never created.
                if (!Directory.Exists(di.FullName))
                {
                    return;
                }

                foreach (var fileInfo in di.EnumerateFiles())
                {
                    // A file that cannot be deleted is skipped silently, so the remaining files
                    // are still removed.
                    try
                    {
                        File.Delete(Path.Combine(tempPath, fileInfo.Name));
                    }
                    catch
                    {
                    }
                }
            });
        }

        public async void DisposeLogFiles()
        {
            await Task.Run(() =>
            {
                var di = new DirectoryInfo(CoreValue.Instance.AppLogPath);
                var list = new List<string>();
                // Old files are collected first and deleted in a second pass. For example, a file
                // last written 8 days ago gives TotalDays 8 > 7 and is removed, while one written
                // exactly 7 days ago is kept.
                foreach (var fileInfo in di.EnumerateFiles())
                {
                    if ((DateTime.Now - fileInfo.LastWriteTime).TotalDays > 7)
                    {
                        list.Add(Path.Combine(CoreValue.Instance.AppLogPath, fileInfo.Name));
                    }
                }

                foreach (var s in list)
                {
                    try
                    {
                        File.Delete(s);
                    }
                    catch (Exception e)
                    {
                        L.error("删除日志失败：err = " + e.ToString());
                    }
                }
            });
        }


        public IUserSession getUserSession()
        {
            return mMasterSession;
        }

        public ServiceApi.User.BaseMgr.IAccountManager getAccountManager()
        {
            return mAccountManager;
        }

        public ILoginManager getLoginManager()
        {
            return mLoginManager;
        }

        /**
         * 获取我的资料
         **/
        public ServiceApi.User.BaseMgr.IProfileManager getProfileManager()
        {
            return mProfileManager;
        }

        public IFeedBackService getFeedBackService()
        {
            return mFeedBackService;
        }

        /**
         * 用户登陆成功后的操作,为了避免进入程序停留在登陆界面时，重新登陆后连接还没有断开的情况。
         */
        public override void onLogin()
        {
            L.debug(TAG, "用户 onLogin.....................");
            // Listening starts on every login and is stopped in onLogout.
            mUserPush.startListen();
            queryMasterInfo();
            mFeedBackService.onLogin();
        }

        public override void onLogout()
        {
            mUserPush.stopListen();
            base.onLogout();
        }

        public override void onReLogin()
        {
            // A re-login only refreshes profile data, and push listening stays as it was.
            queryMasterInfo();
        }

        public async void queryMasterInfo()
        {
            // The cast requires the master profile to be a UserBean. The level query starts only
            // after the profile query has finished.
            await mProfileManager.queryUserInfo(((UserBean)mMasterSession.GetMasterProfile()).Id);
            await mProfileManager.GetMasterLevel();
        }

        /**
        * 已经登录，表示服务放可用，能进行请求响应
        **/
        public bool isLogined()
        {
            // Reflects the network layer's auth state, not whether the session holds a profile.
            return LibCore.Network.MarsService.IsLoginAuthed;
        }

        public override void onStop()
        {
            // Ends the EventBus subscription made in the AccountManager constructor.
            mAccountManager.UnRegistEvent();
            base.onStop();
        }
    }
}
