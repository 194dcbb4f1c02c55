using System;
using System.IO;
using System.Linq;
using DrateZo.Pages.AppModule;
using DrateZo.Pages.BagModule;
using LibCore;
using LibCore.Network;
using LibCore.Service;
using Xunit;

namespace DrateZo.Tests
{
    public class StartTests
    {
        /// <summary>
        /// The App's start without its windows: the Product hosts come from network_const_cfg.json,
        /// every service of the map resolves and every module of the loader is registered.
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

            Core.Init(new ConfigProvider(), new CoreLoader());
            Core.Start();

            Assert.Equal("127.0.0.1", NetworkConfigure.LongHost);
            Assert.Equal(8082, NetworkConfigure.LongPort);
            Assert.Equal("http://127.0.0.1/pc", Pages.BaseModule.WebPageConst.WebPageHost);

            // The window manager's class names WPF types in its members, so it does not load here.
            var get = typeof(SC).GetMethod(nameof(SC.Get));
            var unresolved = new ServiceRegister().getServicesMap().Keys
                .Where(t => t != typeof(ServiceApi.Utils.IFenlemexWindowManager))
                .Where(t => get.MakeGenericMethod(t).Invoke(null, null) == null).ToList();
            Assert.Empty(unresolved);

            Assert.NotNull(ModuleMgr.Get<AppModule>());
            Assert.NotNull(ModuleMgr.Get<AppEventReporter>());
            Assert.NotNull(ModuleMgr.Get<BagModule>());
            Assert.NotNull(ModuleMgr.Get<Pages.UserModule.UserModule>());
        }
    }
}
