using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DrateZo.Pages.UpgradeModule;
using Google.Protobuf;
using LibCore;
using LibCore.Service;
using mars;
using Pb;
using ServiceApi.App.Bean;
using ServiceApi.User;
using ServiceImpl.User.basicMgr;
using Xunit;

namespace DrateZo.Tests
{
    /// <summary>
    /// The upgrade check after login and the logout request, through the program's service map,
    /// answered by the stand-in backend (long link) and a local HTTP server (short link).
    /// </summary>
    public class UserUpgradeTests : IDisposable
    {
        public UserUpgradeTests()
        {
            if (CoreValue.Instance.EventAggregator == null)
            {
                CoreValue.Instance.EventAggregator = new Stylet.EventAggregator();
            }
            TestSetup.StartServices();
        }

        public void Dispose()
        {
            StandInBackend.Handler = null;
            ServiceCenter.Instance.DeInit();
        }

        /// <summary>The short link's reply that carries rsp.</summary>
        static byte[] Reply(IMessage rsp) => new RPCOutput { Rsp = rsp.ToByteString() }.ToByteArray();

        /// <summary>The long link answers func with rsp, and any other call with a network error.</summary>
        static TaskCompletionSource<RPCInput> OnLongLink(string func, IMessage rsp)
        {
            var seen = new TaskCompletionSource<RPCInput>(TaskCreationOptions.RunContinuationsAsynchronously);
            StandInBackend.Handler = (task, request) =>
            {
                RPCInput input = RPCInput.Parser.ParseFrom(request);
                if (input.Func != func) return null;
                seen.TrySetResult(input);
                return TaskAnswer.Ok(Reply(rsp));
            };
            return seen;
        }

        static async Task<RPCInput> Sent(TaskCompletionSource<RPCInput> request)
        {
            Assert.Same(request.Task, await Task.WhenAny(request.Task, Task.Delay(10000)));
            return request.Task.Result;
        }

        [Fact]
        public async Task UpgradeCheck_KeepsTheUpgradeId_ThatTheNextVersionReports()
        {
            var settings = CoreValue.Instance.CoreSettings;
            settings.SetStringValue(UpgradeModule.SET_KEY_LAST_VERSION, "");
            settings.SetIntValue(UpgradeModule.SET_KEY_UPGRADE_ID, 0);
            var upgrade = new UpgradeVersionRes { Vid = 7, Type = "ignore", TargetVersion = "2.0", Description = "http://127.0.0.1:9/d.txt", Pkg = "http://127.0.0.1:9/p.exe" };
            var bodies = new List<byte[]>();

            // Version 1.0 after login: the first run reports nothing; the check finds 2.0.
            UpgradeModule.ReportUpgradeStatus(10086, "1.0");
            UpgradeVerInfo found = await UserModuleTests.WithShortLink("/proxymsg", Reply(upgrade), () => UpgradeModule.FindUpgrade(10086, "1.0"), bodies);
            Assert.Equal("2.0", found.TargetVersion);
            Assert.Equal("http://127.0.0.1:9/p.exe", found.PkgUrl);
            UpgradeVersionReq asked = UpgradeVersionReq.Parser.ParseFrom(RPCInput.Parser.ParseFrom(bodies[0]).Req);
            Assert.Equal("1.0", asked.SourceVersion);
            Assert.Equal(10086, asked.Uid);

            // A check that finds no upgrade keeps the id of the one found.
            Assert.Null(await UserModuleTests.WithShortLink("/proxymsg", Reply(new UpgradeVersionRes()), () => UpgradeModule.FindUpgrade(10086, "1.0")));

            // Version 2.0 after login reports the upgrade that installed it.
            TaskCompletionSource<RPCInput> report = OnLongLink("CountVersionUpgrade", new UpgradeCountRes());
            UpgradeModule.ReportUpgradeStatus(10086, "2.0");
            UpgradeCountReq sent = UpgradeCountReq.Parser.ParseFrom((await Sent(report)).Req);
            Assert.Equal(7, sent.Vid);
            Assert.Equal("2.0", sent.TargetVersion);
            Assert.Equal(10086, sent.Uid);
        }

        [Fact]
        public async Task Logout_RequestCarriesTheSessionKey()
        {
            IUserService users = SC.Get<IUserService>();
            ((UserSession)users.getUserSession()).setToken("k9");
            TaskCompletionSource<RPCInput> logout = OnLongLink("Logout", new LogoutRes());

            users.getLoginManager().Logout();

            Assert.Equal("k9", LogoutReq.Parser.ParseFrom((await Sent(logout)).Req).Key);
        }
    }
}
