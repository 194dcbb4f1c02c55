/*
 * Logs a user in by account id or by phone and password, in two stages. A short login yields a
 * token, then a long login over the Mars connection authenticates the device and loads the player.
 * requestToken guards the account with a named system mutex, dispatches by login type and, when
 * the login succeeds, saves the account to the account list. GetBindPhoneIds sits between the two
 * stages and may instead raise events asking the user to bind a phone or pick among bound
 * accounts. After a long login, ReportConnectStatus re-runs it on reconnect, and Logout tears down
 * the session, token, callback and connection.
 */
using System;
using System.Threading.Tasks;
using Google.Protobuf;
using LibCore;
using LibCore.Network;
using LibCore.Service;
using LibCoreUtils.Utils;
using Log;
using Protocol;
using Protocol.Api;
using Protocol.Api.User;
using Protocol.Api.UserJson;
using ServiceApi.User;
using ServiceApi.User.Bean;
using ServiceApi.User.Event;
using ServiceApi.Utils;
using ServiceImpl.User.basicMgr;
using Stylet;
using System.Threading;

namespace ServiceImpl.User
{
    public class LoginManager : ILoginManager
    {
        private const string TAG = "UserService_LoginManager";
        private UserSession mMasterSession;
        private AccountManager AccountManager;
        /// <summary>
        /// Kept in a field so that the exact delegate subscribed to ReportConnectStatusEvent can be
        /// removed again with -=.
        /// </summary>
        private MarsCallback.ReportConnectStatusHandler mReportConnectStatusHandler;

        /// <summary>
        /// Named mutex held while an account is logged in. Each requestToken call replaces it, and
        /// Logout releases it.
        /// </summary>
        private Mutex _mtx;

        public LoginManager(UserSession userSession, AccountManager accountManager)
        {
            this.mMasterSession = userSession;
            this.AccountManager = accountManager;
            mReportConnectStatusHandler = ReportConnectStatus;
        }

        /// <summary>
        /// 登录
        /// </summary>
        public async Task<NetworkError> requestToken(int loginType, string id, string password, bool isSave, bool isAutoLogin)
        {
            // The mutex is named after the account id, so a second process trying the same id
            // finds it already owned. The 1 ms wait makes the check almost non-blocking.
            _mtx = new Mutex(false, "Logined_" + id);

            try
            {
                if (_mtx.WaitOne(1) == false)
                {
                    return new NetworkError(ErrorType.Handle, -1, "请勿重复登录同一账号，" + id);
                }
            }
            catch (AbandonedMutexException)
            {
                // AbandonedMutexException means a previous owner ended without releasing the
                // mutex. The wait is tried once more before the login is rejected.
                if (_mtx.WaitOne(1) == false)
                {
                    return new NetworkError(ErrorType.Handle, -1, "请勿重复登录同一账号，" + id);
                }
            }

            NetworkError err = null;

            // Set before the request and cleared on failure. A successful long login replaces it
            // with the server's numeric account id.
            CoreValue.Instance.UserID = id;
            if (loginType == (int)ServiceApi.User.LoginType.ID)
            {
                err = await LoginByID(id, password);
            }
            else if (loginType == (int)ServiceApi.User.LoginType.PHONE)
            {
                err = await LoginPhonePsw(id, password);
            }
            else
            {
                // Unknown login types fail without sending any request.
                err = new NetworkError(ErrorType.Handle, -99999, "错误登录(LoginType = " + loginType + ")");
            }

            if (err != null)
            {
                CoreValue.Instance.UserID = "";
                Log.L.error(string.Format("Login Failed. LoginType={0}, id={1} Error={2} ErrorCode={3}", loginType, id, err.ErrorMsg, err.ErrorCode));
            }
            else
            {
                // Only a null error counts as success and leads to the account being saved.
                AddAccountBean(loginType, id, password, isSave, isAutoLogin);
            }
            return err;
        }

        private void AddAccountBean(int loginType, string id, string password, bool isSave, bool isAutoLogin)
        {
            AccountBean accBean = new AccountBean();
            accBean.LoginType = loginType;
            accBean.AccountId = id;
            accBean.IsAgreeAgreement = true;
            accBean.LastLoginTime = TimeUtil.GetLocalUnixTime();
            // The icon is read from the master profile as it stands after the login steps have
            // run.
            accBean.Icon = ServiceApi.Utils.PathData.getHeadImgUrl(mMasterSession.GetMasterProfile().Icon, 0);

            // Without isSave, the password is blanked and auto-login is forced off, so the stored
            // account cannot sign in on its own.
            if (isSave)
            {
                accBean.Password = password;
                accBean.IsAutoLogin = isAutoLogin;
            }
            else
            {
                accBean.Password = "";
                accBean.IsAutoLogin = false;
            }

            AccountManager.AddAccount(accBean);
        }

        #region Login
        /**
		 * login with acc + passwd
		 */
        private async Task<NetworkError> LoginByID(string id, string password)
        {
            var loginWithIdReq = new Protocol.Api.UserJson.ShortLoginWithIdReq();
            loginWithIdReq.ID = id;
            loginWithIdReq.Passward = password;

            Log.L.info(TAG, "requestToken id = {0}", loginWithIdReq.ID);
            var shortRequest = new Protocol.Api.UserJson.ShortLoginWithId(loginWithIdReq);
            var result = await shortRequest.Execute<Protocol.Api.UserJson.ShortLoginRes>();
            var respose = result.Response;
            var shortLoginResult = result.Error;
            if (result.IsSuccess)
            {
                Log.L.info(TAG, "shortLoginResult  :" + result);
                // A transport-level success can still carry a refusal code; only CODE_SUCCESS
                // continues with the returned key.
                if (respose.Code == Protocol.Api.UserJson.ShortLoginRes.CODE_SUCCESS)
                {
                    return await GetBindPhoneIds(respose.Key);
                }
                else
                {
                    // Known refusal codes are mapped to user-facing messages. Any other code
                    // returns this -1 error with no message assigned here.
                    shortLoginResult = new NetworkError(ErrorType.Handle, -1);
                    if (respose.Code == Protocol.Api.UserJson.ShortLoginRes.ACC_PWD_ERROR)
                    {
                        shortLoginResult.ErrorMsg = "无法登录的原因：\n1. 账号输入错误或不存在\n2.密码错误，请检查是否区分大小写\n忘记密码或密码丢失，请点击忘记密码";
                        Log.L.error(TAG, "short login resultCode = " + respose.Code);
                    }
                    else if (respose.Code == Protocol.Api.UserJson.ShortLoginRes.LOGIN_OFTEN)
                    {
                        shortLoginResult.ErrorMsg = "登录过于频繁";
                    }
                    else if (respose.Code == Protocol.Api.UserJson.ShortLoginRes.ERROR_TOKEN)
                    {
                        shortLoginResult.ErrorMsg = "令牌过去，请重新登录";
                    }
                    return shortLoginResult;
                }
            }

            Log.L.error(TAG, "short login error : " + shortLoginResult);
            return shortLoginResult;
        }

        /**
		 * login with phone + passwd
		 */
        private async Task<NetworkError> LoginPhonePsw(String phoneNum, String password)
        {
            // The phone number is written to the profile before the request, whatever the outcome.
            mMasterSession.GetMasterProfile().PhoneNum = phoneNum;
            // The request sends the number with the fixed prefix 86 in front of it.
            var request = new Protocol.Api.User.GetLoginWithPhonePassword(new Pb.LoginWithPhonePasswordReq()
            {
                PhoneNo = "86" + phoneNum,
                Password = password
            });
            var result = await request.Execute<Pb.LoginWithPhonePasswordRes>();
            if (result.IsSuccess)
            {
                Log.L.info(UserLog.LOGIN, " LoginPhonePsw success result = {0} .", result.Response.ToString());
                return await GetBindPhoneIds(result.Response.LoginToken);
            }
            return result.Error;
        }

        /// <summary>
        /// 请求账户ID，若开启了绑定手机就请求绑定ID
        /// </summary>
        public async Task<NetworkError> GetBindPhoneIds(String token)
        {
            // The long login runs first so that the bind-phone query is made on an authenticated
            // session; if it fails, the flow ends here.
            var longLoginErr = await LongLogin(token);
            if (longLoginErr != null)
            {
                Log.L.info(this, "Do LongLongin Err:" + longLoginErr);
                return longLoginErr;
            }

            var request = new Protocol.Api.User.ShowBindPhoneIds(new Pb.ShowBindPhoneIdsReq());
            var result = await request.Execute<Pb.ShowBindPhoneIdsRes>();
            if(result.IsSuccess)
            {
                // When the feature is on but no phone is bound, the UI is asked to bind one and
                // the query's error is returned. requestToken therefore treats a clean reply here
                // as a finished login.
                if (result.Response.IsOpen && !result.Response.IsBindPhone)
                {
                    EventBus.Publish(new EventUser.BindingPhone());
                    return result.Error;
                }
                else if (result.Response.ChangePower && result.Response.List.Count > 1)
                {
                    // When switching is allowed and there is more than one bound account, the list
                    // is copied to an array and handed to the UI for the user to choose. For
                    // example, two bound players produce a two-element array.
                    var list = new Pb.BindPhonePlayer[result.Response.List.Count];
                    result.Response.List.CopyTo(list, 0);
                    EventBus.Publish(new EventUser.SelectAccountToLogin(list));
                    return result.Error;
                }
                // Otherwise LongLogin is called again. If the first call already authenticated,
                // this call only resets the header token and returns null.
                return await LongLogin(token);
            }
            return result.Error;
        }   

        /**
		 * 创建新的 Key
		 */
        public async Task<NetworkError> CreateNewToken(long id)
        {
            var createNewTokenReq = new Pb.CreateNewTokenReq();
            createNewTokenReq.Id = id;
            var createNewTokenApi = new Protocol.Api.User.CreateNewToken(createNewTokenReq);
            var createNewTokenResult = await createNewTokenApi.Execute<Pb.CreateNewTokenRes>();
            if (createNewTokenResult.IsSuccess)
            {
                // The new key replaces the request header token but not the token stored in the
                // session.
                AppOptionHeaders.Token = createNewTokenResult.Response.Key;
            }
            return createNewTokenResult.Error;
        }

        /**
		 * long login
		 */
        public async Task<NetworkError> LongLogin(String token)
        {
            Log.L.info(TAG, "Do LongLogin:" + MarsService.IsLoginAuthed);
            // The header token is set even when the early return below is taken.
            AppOptionHeaders.Token = token;
            // An already authenticated connection skips the whole login and returns success.
            if (MarsService.IsLoginAuthed)
            {
                return null;
            }
            MarsService.Connect();
            var getLoginReq = new Protocol.Api.UserStatus.Login(new Pb.LoginReq
            {
                Key = token,
                DeviceId = CoreValue.Instance.DeviceId,
                DeviceType = Pb.DeviceType.DtAndroidPhone
            });
            var loginResult = await getLoginReq.Execute<Pb.LoginRes>();

            //可能在Marsd调用login的时候就已成功调过loginAuth了
            if (MarsService.IsLoginAuthed)
            {
                Log.L.info(TAG, "Had Logined before");
                return null;
            }

            if (loginResult.IsSuccess)
            {
                var longLogin = loginResult.Response.AccountId;
                Log.L.info(TAG, "long login : " + longLogin);

                if (longLogin != 0)
                {
                    // Removing the handler before adding it keeps exactly one subscription,
                    // however many times a long login succeeds.
                    MarsCallback.ReportConnectStatusEvent -= mReportConnectStatusHandler;
                    MarsCallback.ReportConnectStatusEvent += mReportConnectStatusHandler;

                    CoreValue.Instance.UserID = longLogin.ToString();
                    MarsService.IsLoginAuthed = true;
                    mMasterSession.setToken(token);
                    mMasterSession.GetMasterProfile().Id = longLogin;
                    // Fire-and-forget: the money is fetched in the background, and its result is
                    // not part of the returned error.
                    GetMoneyInfo(longLogin);
                    EventBus.Publish(new EventUser.LongLoginEnd());
                    // The overall result is the player fetch's error. A successful reply with
                    // AccountId 0 skips this block and returns the login reply's error instead.
                    return await GetPlayerInfo(longLogin);
                }
            }
            else
            {
                Log.L.error(TAG, "long login fail: " + loginResult.Error);
                // For these specific server codes, the session is logged out and LongLoginPush
                // carries the code and message to listeners. Other failures are only returned.
                if (loginResult.Error.ErrorCode == 37001 ||
                    loginResult.Error.ErrorCode == 37004 ||
                    loginResult.Error.ErrorCode == 37003 ||
                    loginResult.Error.ErrorCode == 37002 ||
                    loginResult.Error.ErrorCode == 37006 ||
                    loginResult.Error.ErrorCode == 37005 ||
                    loginResult.Error.ErrorCode == 16666)
                {
                    Logout();
                    EventBus.Publish(new EventUser.LongLoginPush(loginResult.Error.ErrorCode, loginResult.Error.ErrorMsg));
                }
            }
            return loginResult.Error;
        }

        /// <summary>
        /// 重连判定
        /// </summary>
        private async void ReportConnectStatus(int status, int long_status)
        {
            // Status 4 starts a new long login with the saved token, provided one exists. Any
            // other status clears IsLoginAuthed, so the next LongLogin will not skip the login.
            if (long_status == 4)
            {
                //重连
                if (!string.IsNullOrEmpty(mMasterSession.getToken()))
                {
                    await LongLogin(mMasterSession.getToken());
                }
            }
            else
            {
                MarsService.IsLoginAuthed = false;
            }
        }

        /**
		 * 获取 玩家消息
		 */
        private async Task<NetworkError> GetPlayerInfo(long id)
        {
            var request = new Protocol.Api.User.GetPlayer(new Pb.PlayerReq { Id = id });
            var result = await request.Execute<Pb.PlayerRes>();
            if (result.IsSuccess)
            {
                // Player, billing configuration and bind-phone data are stored before
                // ServiceCenter.onLogin runs. A failed fetch skips all of these steps and only
                // returns the error.
                mMasterSession.SetPlayer(result.Response.Player, result.Response.AccountFlags, result.Response.Effect);
                mMasterSession.SetPlayerBillCfgInfo(result.Response.BillPlayer);

                mMasterSession.SetBindPhoneInfo(result.Response.BindPhoneInfo);

                ServiceCenter.Instance.onLogin();
            }
            
            return result.Error;
        }

        /// <summary>
        /// 获取玩家服务器的资产信息
        /// </summary>
        private async void GetMoneyInfo(long id)
        {
            var getmoney = new Protocol.Api.UserStatus.GetMoney(new Pb.AssetsMoneyReq());
            // The method is async void, so a failure here never reaches LongLogin and is only
            // logged.
            var moneyinfo = await getmoney.Execute<Pb.AssetsMoneyRes>();
            if (moneyinfo.IsSuccess)
            {
                mMasterSession.SetMasterMoney(moneyinfo.Response.Money);
            }
            else
            {
                Log.L.debug(TAG, "requestMoney faild ");
            }
        }
        #endregion

        /// <summary>
        /// 登出
        /// </summary>
        public async void Logout()
        {
            Log.L.info(TAG, "Logout");
            // The request is built first because it needs the token that setToken clears a few
            // lines below.
            var s = new Protocol.Api.UserStatus.Logout(new Pb.LogoutReq() { Key = mMasterSession.getToken() });
            // Mutex ownership belongs to a thread. The release runs on the UI thread, so it
            // succeeds only if requestToken acquired the mutex there.
            Execute.OnUIThread(() => { if (_mtx != null) { _mtx.ReleaseMutex(); _mtx = null; } });
            ServiceCenter.Instance.onLogout();
            mMasterSession.reset();
            mMasterSession.setToken("");
            // Unsubscribed before disconnecting, so later connection reports no longer reach
            // ReportConnectStatus.
            MarsCallback.ReportConnectStatusEvent -= mReportConnectStatusHandler;
            var result = await s.Execute<Pb.LogoutRes>();
            // Disconnects only after the logout request has completed.
            MarsService.DisConnect();
        }

        public async Task<NetworkError> ResetPsw(string password)
        {
            var request = new Protocol.Api.User.ChangePasswd(new Pb.ChangePasswdReq() { Value = password });
            var result = await request.Execute<Pb.ChangePasswdRes>();
            if (result.IsSuccess)
            {
                Log.L.info(TAG, "ResetPsw Success");
            }
            else
            {
                Log.L.info(TAG, "重设密码错误 err = {0}", result.Error);
            }
            // Returns the request's error; success is only logged.
            return result.Error;
        }

        public async Task<NetworkError> LoginTest(string name)
        {
            return null;
        }
    }
}
