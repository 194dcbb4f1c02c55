using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using DrateZo.Pages.UpgradeModule;
using Google.Protobuf;
using LibCore;
using LibCore.Network;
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
        readonly HttpListener shortLink = new HttpListener();
        readonly ushort shortPort = NetworkConfigure.ShortPort;
        Func<byte[], byte[]> answer = request => null;

        /// <summary>The short link goes to an HTTP server on this machine that answers as Serve says.</summary>
        public UserUpgradeTests()
        {
            if (CoreValue.Instance.EventAggregator == null)
            {
                CoreValue.Instance.EventAggregator = new Stylet.EventAggregator();
            }
            TestSetup.StartServices();
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            shortLink.Prefixes.Add("http://127.0.0.1:" + port + "/");
            shortLink.Start();
            NetworkConfigure.ShortPort = (ushort)port;
            _ = Task.Run(async () =>
            {
                while (true)
                {
                    HttpListenerContext ctx;
                    try { ctx = await shortLink.GetContextAsync(); } catch (Exception) { return; }
                    var body = new MemoryStream();
                    ctx.Request.InputStream.CopyTo(body);
                    byte[] reply = answer(body.ToArray());
                    if (reply == null) ctx.Response.StatusCode = 500;
                    else ctx.Response.OutputStream.Write(reply, 0, reply.Length);
                    ctx.Response.Close();
                }
            });
        }

        public void Dispose()
        {
            shortLink.Close();
            NetworkConfigure.ShortPort = shortPort;
            StandInBackend.Handler = null;
            ServiceCenter.Instance.DeInit();
        }

        /// <summary>
        /// Answers each call, on either link, with what rsp gives for it; null is an error. The
        /// request of the function named awaited completes the task.
        /// </summary>
        TaskCompletionSource<RPCInput> Serve(string awaited, Func<RPCInput, IMessage> rsp)
        {
            var seen = new TaskCompletionSource<RPCInput>(TaskCreationOptions.RunContinuationsAsynchronously);
            answer = request =>
            {
                RPCInput input = RPCInput.Parser.ParseFrom(request);
                if (input.Func == awaited) seen.TrySetResult(input);
                IMessage message = rsp(input);
                return message == null ? null : new RPCOutput { Rsp = message.ToByteString() }.ToByteArray();
            };
            StandInBackend.Handler = (task, request) =>
            {
                byte[] reply = answer(request);
                return reply == null ? null : TaskAnswer.Ok(reply);
            };
            return seen;
        }

        [Fact]
        public async Task UpgradeCheck_KeepsTheUpgradeId_ThatTheNextVersionReports()
        {
            var settings = CoreValue.Instance.CoreSettings;
            settings.SetStringValue(UpgradeModule.SET_KEY_LAST_VERSION, "");
            settings.SetIntValue(UpgradeModule.SET_KEY_UPGRADE_ID, 0);
            var upgrade = new UpgradeVersionRes { Vid = 7, Type = "ignore", TargetVersion = "2.0", Description = "http://127.0.0.1:9/d.txt", Pkg = "http://127.0.0.1:9/p.exe" };
            TaskCompletionSource<RPCInput> check = Serve("GetUpgradeVersion", input => input.Func == "GetUpgradeVersion" ? upgrade : null);

            // Version 1.0 after login: the first run reports nothing; the check finds 2.0.
            UpgradeModule.ReportUpgradeStatus(10086, "1.0");
            UpgradeVerInfo found = await UpgradeModule.FindUpgrade(10086, "1.0");
            Assert.Equal("2.0", found.TargetVersion);
            Assert.Equal("http://127.0.0.1:9/p.exe", found.PkgUrl);
            UpgradeVersionReq asked = UpgradeVersionReq.Parser.ParseFrom((await check.Task).Req);
            Assert.Equal("1.0", asked.SourceVersion);
            Assert.Equal(10086, asked.Uid);

            // A check that finds no upgrade keeps the id of the one found.
            upgrade = new UpgradeVersionRes();
            Assert.Null(await UpgradeModule.FindUpgrade(10086, "1.0"));

            // Version 2.0 after login reports the upgrade that installed it.
            TaskCompletionSource<RPCInput> report = Serve("CountVersionUpgrade", input => new UpgradeCountRes());
            UpgradeModule.ReportUpgradeStatus(10086, "2.0");
            Task done = await Task.WhenAny(report.Task, Task.Delay(10000));
            Assert.Same(report.Task, done);
            UpgradeCountReq sent = UpgradeCountReq.Parser.ParseFrom(report.Task.Result.Req);
            Assert.Equal(7, sent.Vid);
            Assert.Equal("2.0", sent.TargetVersion);
            Assert.Equal(10086, sent.Uid);
        }

        [Fact]
        public async Task Logout_RequestCarriesTheSessionKey()
        {
            IUserService users = SC.Get<IUserService>();
            ((UserSession)users.getUserSession()).setToken("k9");
            TaskCompletionSource<RPCInput> logout = Serve("Logout", input => new LogoutRes());

            users.getLoginManager().Logout();

            Task done = await Task.WhenAny(logout.Task, Task.Delay(10000));
            Assert.Same(logout.Task, done);
            Assert.Equal("k9", LogoutReq.Parser.ParseFrom(logout.Task.Result.Req).Key);
            Assert.Equal("", users.getUserSession().getToken());
        }
    }
}
