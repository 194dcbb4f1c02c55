/*
 * Drives the login, settings and profile code through view models or the services behind them.
 * WithShortLink serves short-link HTTP requests from a local listener by temporarily pointing
 * NetworkConfigure.ShortPort at it. Backend answers long-link RPCs for one known player. NewUser
 * builds a session with its account and login managers outside the service center, so a second
 * NewUser reads what the first one stored, as a later start of the program would. Users starts the
 * whole service center and returns its user service.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using DrateZo.Pages.RoomModule;
using DrateZo.Pages.UserModule;
using DrateZo.Pages.UserModule.HomePage;
using DrateZo.Pages.UserModule.Setting;
using DrateZo.Pages.UserModule.Utils;
using DrateZo.Pages.UserModule.WebBinder;
using Google.Protobuf;
using LibCore;
using LibCore.Network;
using LibCore.Service;
using mars;
using Pb;
using ServiceApi.User;
using ServiceApi.User.BaseMgr;
using ServiceApi.User.Bean;
using ServiceApi.User.Event;
using ServiceImpl.User;
using ServiceImpl.User.basicMgr;
using Stylet;
using Xunit;

namespace DrateZo.Tests
{
    /// <summary>
    /// The jobs of the login, settings and profile windows, through their view models where those
    /// hold no WPF type, else through the services they call. The short link is a local HTTP
    /// server, the long link the Mars stand-in's backend.
    /// </summary>
    public class UserModuleTests
    {
        /// <summary>
        /// Path of the login request; tests answer it with a JSON body through WithShortLink.
        /// </summary>
        const string LOGIN_CGI = "/servlet/user/id-login.go";

        static UserModuleTests()
        {
            // Mars is initialised before any test here sets StandInBackend.Handler.
            MarsService.Init();
            if (CoreValue.Instance.EventAggregator == null)
            {
                CoreValue.Instance.EventAggregator = new EventAggregator();
            }
        }

        /// <summary>
        /// While run runs, answers the short-link requests to cgi with the JSON (keeping their
        /// bodies) and any other with an empty reply.
        /// </summary>
        internal static Task<T> WithShortLink<T>(string cgi, string json, Func<Task<T>> run, List<byte[]> bodies = null)
            => WithShortLink(cgi, Encoding.UTF8.GetBytes(json), run, bodies);

        /// <summary>
        /// Binding port 0 makes the system pick a free port; the probe is stopped so that
        /// HttpListener can take the same port.
        /// </summary>
        internal static async Task<T> WithShortLink<T>(string cgi, byte[] reply, Func<Task<T>> run, List<byte[]> bodies = null)
        {
            var probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            // The old port is kept so that the finally block can restore it for other tests.
            ushort shortPort = NetworkConfigure.ShortPort;
            NetworkConfigure.ShortPort = (ushort)port;
            // Serves requests until the listener is closed; GetContextAsync then throws, which
            // ends the loop.
            _ = Task.Run(async () =>
            {
                while (true)
                {
                    HttpListenerContext ctx;
                    try { ctx = await listener.GetContextAsync(); } catch (Exception) { return; }
                    bool mine = ctx.Request.Url.AbsolutePath == cgi;
                    var body = new MemoryStream();
                    // Every request body is read before the response is written, but only those
                    // sent to cgi are kept in bodies.
                    ctx.Request.InputStream.CopyTo(body);
                    if (mine) bodies?.Add(body.ToArray());
                    byte[] answer = mine ? reply : new byte[0];
                    ctx.Response.OutputStream.Write(answer, 0, answer.Length);
                    ctx.Response.Close();
                }
            });
            // Whether run returns or throws, the listener is closed and ShortPort restored.
            try { return await run(); }
            finally { listener.Close(); NetworkConfigure.ShortPort = shortPort; }
        }

        /// <summary>
        /// Long-link backend: player 10086 (short id 86) in room 30003, no other player, nickname
        /// changes but "taken"; any other call gets no answer (a network error), so other running
        /// services stay out of the way.
        /// </summary>
        static TaskAnswer Backend(TaskRuntime task, byte[] request)
        {
            RPCInput input = RPCInput.Parser.ParseFrom(request);
            // Flags sets the HighQPlayer bit, which the profile test reads back through FlagInfo.
            var player = new Player { Id = 10086, Id2 = 86, Nickname = "小明", Icon = "i/1.png", Flags = 1L << UserFlag.HighQPlayer };
            IMessage rsp = null;
            switch (input.Func)
            {
                case "Login": rsp = new LoginRes { AccountId = 10086 }; break;
                // Only id 10086 gets a player and a bound phone; any other id gets an empty
                // PlayerRes, which lookups turn into id 0.
                case "GetPlayer": rsp = PlayerReq.Parser.ParseFrom(input.Req).Id == 10086 ? new PlayerRes { Player = player, BindPhoneInfo = new BindPhoneInfo { Phone = "13800000000" } } : new PlayerRes(); break;
                case "GetPlayerInfoList": rsp = new PlayerInfoListRes { List = { new PlayerInfo { RoomId = 30003 } } }; break;
                case "GetMoney": rsp = new AssetsMoneyRes { Money = new AssetsMoney() }; break;
                // The nickname "taken" gets an error output with Ret 33001; any other nickname
                // leaves rsp null, giving an output with no body and no error.
                case "SetUserInfo":
                    if (UserInfoReq.Parser.ParseFrom(input.Req).Nickname == "taken")
                        return TaskAnswer.Ok(new RPCOutput { Ret = 33001, Desc = "昵称已存在" }.ToByteArray());
                    break;
                // Returning null sends no answer, so the call fails as a network error.
                default: return null;
            }
            var output = new RPCOutput();
            if (rsp != null) output.Rsp = rsp.ToByteString();
            return TaskAnswer.Ok(output.ToByteArray());
        }

        /// <summary>
        /// A new session and managers on each call; accounts persisted by one set are read back by
        /// the next through InitAccountDic.
        /// </summary>
        static (UserSession, AccountManager, LoginManager) NewUser()
        {
            var session = new UserSession();
            var accounts = new AccountManager(session);
            return (session, accounts, new LoginManager(session, accounts));
        }

        /// <summary>The program's user service, started the way the service center starts it.</summary>
        static IUserService Users()
        {
            // The log folder is created before the services start.
            Directory.CreateDirectory(CoreValue.Instance.AppLogPath);
            TestSetup.StartServices();
            return SC.Get<IUserService>();
        }

        /// <summary>
        /// Synchronous, so that logout runs on the thread that logged in (the UI thread in the
        /// program), which holds the one-login-per-account mutex.
        /// </summary>
        [Fact]
        public void Login_OpensSessionRemembersAccount_LogoutEndsIt()
        {
            IUserService users = Users();
            ILoginManager login = users.getLoginManager();
            IUserSession session = users.getUserSession();
            // The login flag starts false and is reset in finally, so another test's login state
            // does not carry over.
            MarsService.IsLoginAuthed = false;
            StandInBackend.Handler = Backend;
            try
            {
                // The short link answers code 0 with key "k1", then the long-link Login and
                // GetPlayer calls fill the profile; a null result means no error.
                Assert.Null(WithShortLink(LOGIN_CGI, "{\"code\":0,\"key\":\"k1\"}", () => login.requestToken(1, "10086", "pw", true, true)).Result);
                Assert.Equal("小明", session.GetMasterProfile().Name);
                Assert.Equal("k1", session.getToken());

                // Remembered with its password and auto-login: the next start's login form reads them.
                var (next, nextAccounts, _) = NewUser();
                // A fresh account manager reading storage shows that the account was saved with
                // its password and auto-login flag.
                nextAccounts.InitAccountDic();
                Assert.Equal("pw", next.GetAccountDic()["10086"].Password);
                Assert.True(next.GetAccountDic()["10086"].IsAutoLogin);

                // Logout sets the token back to "" and the master id to 0.
                login.Logout();
                Assert.Equal("", session.getToken());
                Assert.Equal(0, session.GetMasterProfile().Id);
            }
            finally
            {
                StandInBackend.Handler = null;
                MarsService.IsLoginAuthed = false;
            }
        }

        [Fact]
        public async Task Login_WrongPassword_GivesTheReasonAndSavesNothing()
        {
            var (session, _, login) = NewUser();
            // Code 1 fails the login, so no account is remembered and CoreValue's UserID stays "".
            NetworkError error = await WithShortLink(LOGIN_CGI, "{\"code\":1,\"key\":\"\"}", () => login.requestToken(1, "20001", "bad", true, false));
            Assert.Contains("密码错误", error.ErrorMsg);
            Assert.False(session.GetAccountDic().ContainsKey("20001"));
            Assert.Equal("", CoreValue.Instance.UserID);
        }

        [Fact]
        public void RememberedAccounts_LastLoginFirst_ThirdPartyKeptOnlyThisRun()
        {
            var (session, accounts, _) = NewUser();
            // Login type 3 is the third-party account in this test.
            accounts.AddAccount(new AccountBean { AccountId = "1", LoginType = 1, LastLoginTime = 100 });
            accounts.AddAccount(new AccountBean { AccountId = "2", LoginType = 1, LastLoginTime = 300 });
            accounts.AddAccount(new AccountBean { AccountId = "3", LoginType = 3, LastLoginTime = 200 });
            var list = new List<AccountBean>(session.GetAccountDic().Values);
            // ComparAccount orders by LastLoginTime, newest first: 300, 200, 100 gives "2", "3",
            // "1".
            list.Sort(new ComparAccount());
            Assert.Equal(new[] { "2", "3", "1" }, list.ConvertAll(a => a.AccountId));

            var (next, nextAccounts, _) = NewUser();
            // The third-party account is absent after reloading, so it was kept in memory only.
            nextAccounts.InitAccountDic();
            Assert.False(next.GetAccountDic().ContainsKey("3"));
        }

        [Fact]
        public void SystemSettings_AutoLoginTurnsOffButNotOn_StartupIsPerMachine()
        {
            IUserService users = Users();
            users.getUserSession().GetMasterProfile().Id = 777;
            users.getAccountManager().AddAccount(new AccountBean { AccountId = "777", LoginType = 1, IsAutoLogin = true });
            var page = new SystemSettingViewModel();
            // The page reads the auto-login flag from the account of the master's id, 777.
            Assert.True(page.IsAutoLogin);
            page.IsAutoLogin = false;
            // Turning it off sticks, but turning it back on from this page does not change the
            // account.
            page.IsAutoLogin = true;
            Assert.False(users.getUserSession().GetAccountDic()["777"].IsAutoLogin);

            // Start with Windows is kept in the core settings, which a user's own settings don't hide.
            CoreValue.Instance.UserID = "777";
            page.IsStartedPowerOn = true;
            CoreValue.Instance.UserID = "";
            Assert.True(new SystemSettingViewModel().IsStartedPowerOn);
            // Turned off again so that later tests start without it.
            page.IsStartedPowerOn = false;
        }

        [Fact]
        public async Task Profile_CardsShowThePlayer_EditsKeptOnlyWhenAccepted()
        {
            IUserService users = Users();
            StandInBackend.Handler = Backend;
            try
            {
                var card = new VisitingCardViewModel();
                // The title comes from the nickname, and IdTxt shows the short id Id2 (86) rather
                // than 10086.
                await card.Load(10086);
                Assert.Equal("小明的个人名片", card.Title);
                Assert.Equal("86", card.IdTxt);
                Assert.True(new FlagInfo().getFlag(card.User.Flag, UserFlag.HighQPlayer));

                var home = new HomePageViewModel(10086);
                await home.LoadUser();
                Assert.Equal("小明", home.User.Name);
                // The backend's player has no signature, so Mind falls back to the default text.
                Assert.Equal("此人很懒，什么都没留下。", home.Mind);

                MasterProfile master = users.getUserSession().GetMasterProfile();
                // modifyNickname returns null on success and an error for "taken"; the master
                // keeps the last accepted name.
                Assert.Null(await users.getProfileManager().modifyNickname("小红"));
                Assert.NotNull(await users.getProfileManager().modifyNickname("taken"));
                Assert.Equal("小红", master.Name);
            }
            finally
            {
                StandInBackend.Handler = null;
            }
        }

        [Fact]
        public async Task PlayerLookup_FailedOrUnknownGivesIdZero_KnownCarriesItsRoom_OwnKeepsTheBoundPhone()
        {
            IUserService users = Users();
            IProfileManager profiles = users.getProfileManager();
            // No handler is installed yet, so the query fails and yields id 0.
            Assert.Equal(0, (await profiles.queryUserInfo(10086)).Id);
            StandInBackend.Handler = Backend;
            try
            {
                Assert.Equal(0, (await profiles.queryUserInfo(20002)).Id);
                UserBean known = await profiles.queryUserInfo(10086);
                Assert.Equal(10086, known.Id);
                // RoomId comes from the GetPlayerInfoList answer, not from GetPlayer.
                Assert.Equal(30003, known.RoomId);

                // The user's own lookup keeps the bound phone, and the bound-phone page hears of it.
                users.getUserSession().GetMasterProfile().Id = 10086;
                var page = new BindPhoneViewModel();
                var heard = new List<string>();
                // Property names raised by the page are collected to show that it is told of the
                // new phone.
                page.PropertyChanged += (s, e) => heard.Add(e.PropertyName);
                await profiles.queryUserInfo(10086);
                Assert.Equal("13800000000", page.Phone);
                Assert.Contains("ButtonText", heard);
            }
            finally
            {
                StandInBackend.Handler = null;
            }
        }

        [Fact]
        public async Task HeadPortrait_UploadsTheFileAndTakesTheNewIcon()
        {
            IUserService users = Users();
            string file = Path.GetTempFileName();
            File.WriteAllBytes(file, new byte[] { 1, 2, 3 });
            var bodies = new List<byte[]>();
            // The upload reply's "icon" field becomes the master's new icon.
            NetworkError error = await WithShortLink("/res/uploading", "{\"code\":0,\"icon\":\"h/2.png\"}",
                () => users.getProfileManager().ModifyMasterIcon(file), bodies);
            Assert.Null(error);
            Assert.Equal("h/2.png", users.getUserSession().GetMasterProfile().Icon);
            // A body of length 3 ending in 3 shows the file's raw bytes were sent as the request
            // body.
            Assert.Contains(bodies, b => b.Length == 3 && b[2] == 3);
        }
    }
}
