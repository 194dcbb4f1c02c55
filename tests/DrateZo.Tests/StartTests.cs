using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using DrateZo.Pages.AppModule;
using DrateZo.Pages.BagModule;
using DrateZo.Pages.BaseModule.Browser;
using LibCore;
using LibCore.Network;
using LibCore.Service;
using Xunit;

namespace DrateZo.Tests
{
    public class StartTests : System.IDisposable
    {
        readonly ushort longPort = NetworkConfigure.LongPort, shortPort = NetworkConfigure.ShortPort;

        /// <summary>The ports the hosts file set go back to those the other tests use.</summary>
        public void Dispose()
        {
            NetworkConfigure.LongPort = longPort;
            NetworkConfigure.ShortPort = shortPort;
        }

        /// <summary>
        /// The App's start without its windows: Core.Init with the program's config provider and
        /// loader reads the Product hosts from network_const_cfg.json; then the two steps of
        /// Core.Start that come before the modules' own OnStart (which sets up WPF handlers): every
        /// service of the map resolves, every module of the loader is registered. BaseModule's start
        /// binds the pages' objects.
        /// </summary>
        [Fact]
        public void Start_ReadsTheHostsFileAndJoinsEveryServiceAndModule()
        {
            CoreValue.Instance.IsSnapshot = true;
            CoreValue.Instance.RunEnv = RunEnv.Product;
            CoreValue.Instance.Version = "1.0.0.0";
            CoreValue.Instance.EventAggregator = new Stylet.EventAggregator();
            File.WriteAllText(Path.Combine(CoreValue.Instance.AppStoragePath, ConfigProvider.FILE_NAME_NETWORK_CFG_INFO),
                "{\"NetworkCfg\":{\"Enable\":true,\"LongLinkIP\":\"127.0.0.1\",\"LongLinkPort\":8082,\"ShortLinkIP\":\"127.0.0.1\",\"ShortLinkPort\":9,"
                + "\"CDNHost\":\"http://127.0.0.1\"},\"LoginCfg\":{\"WebPageHost\":\"http://127.0.0.1/pc\"}}");

            var loader = new CoreLoader();
            Core.Init(new ConfigProvider(), loader);
            loader.RegisterService();
            loader.RegisterModule();

            Assert.Equal("127.0.0.1", NetworkConfigure.LongHost);
            Assert.Equal(8082, NetworkConfigure.LongPort);
            Assert.Equal("http://127.0.0.1/pc", Pages.BaseModule.WebPageConst.WebPageHost);

            // The window manager and the IM pages' service build WPF types, so they do not load here.
            var onlyOnWindows = new[] { typeof(ServiceApi.Utils.IFenlemexWindowManager), typeof(ServiceApi.IM.IIMModuleService) };
            var get = typeof(SC).GetMethod(nameof(SC.Get));
            var unresolved = new ServiceRegister().getServicesMap().Keys.Except(onlyOnWindows)
                .Where(t => get.MakeGenericMethod(t).Invoke(null, null) == null).ToList();
            Assert.Empty(unresolved);

            Assert.NotNull(ModuleMgr.Get<AppModule>());
            Assert.NotNull(ModuleMgr.Get<AppEventReporter>());
            Assert.NotNull(ModuleMgr.Get<BagModule>());
            Assert.NotNull(ModuleMgr.Get<Pages.UserModule.UserModule>());
            Assert.NotNull(ModuleMgr.Get<Pages.RoomModule.RoomModule>());
            Assert.NotNull(ModuleMgr.Get<Pages.ImModule.ImModule>());

            ModuleMgr.Get<Pages.BaseModule.BaseModule>().OnStart();
            Assert.IsType<Pages.BaseModule.WebBinder.BaseMod>(BindObjManager.Instance.GetObj("BaseMod"));
            Assert.IsType<Pages.BaseModule.Browser.Binder.BoundObject>(BindObjManager.Instance.GetObj("boundAsync"));
        }

        /// <summary>
        /// The start's channel report: AppEventReporter's OnStart hands the channel name to the
        /// program's reporter service, whose request reaches the short link.
        /// </summary>
        [Fact]
        public async Task Start_ReportsTheChannelNameOverTheShortLink()
        {
            TestSetup.StartServices();
            var bodies = new List<byte[]>();
            await UserModuleTests.WithShortLink("/cache/servlet", "{}", async () =>
            {
                new AppEventReporter().OnStart();
                for (int i = 0; i < 100 && bodies.Count == 0; i++) await Task.Delay(50);
                return 0;
            }, bodies);
            Assert.Single(bodies);
        }
    }
}
