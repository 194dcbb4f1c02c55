using System;
using System.IO;
using System.Runtime.CompilerServices;
using Xunit;

// The code under test keeps process-wide state (service center, module list, Mars runtime and its
// backend hook), so the test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DrateZo.Tests
{
    static class TestSetup
    {
        /// <summary>
        /// Before any test: the app storage folder (under ApplicationData) goes to a temporary
        /// folder, and the backend hosts point at this machine.
        /// </summary>
        [ModuleInitializer]
        internal static void Init()
        {
            string root = Path.Combine(Path.GetTempPath(), "DrateZo.Tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", root);
            Environment.SetEnvironmentVariable("APPDATA", root);
            AppDomain.CurrentDomain.ProcessExit += (s, e) => { try { Directory.Delete(root, true); } catch (IOException) { } };

            LibCore.Network.NetworkConfigure.LongHost = "127.0.0.1";
            LibCore.Network.NetworkConfigure.ShortHost = "127.0.0.1";
            LibCore.Network.NetworkConfigure.ShortPort = 9;
        }

        /// <summary>
        /// The program's service center afresh, with the program's service map, on the Mars
        /// stand-in. Services of an earlier center keep running until that center's DeInit.
        /// </summary>
        internal static void StartServices()
        {
            LibCore.Network.MarsService.Init();
            LibCore.Service.ServiceCenter.Instance.Init(false);
            new CoreLoader().RegisterService();
        }

        /// <summary>
        /// The program's services afresh, logged in as the user me, with the IM login started
        /// against the given backend and IM server.
        /// </summary>
        internal static void StartIm(long me, Func<mars.TaskRuntime, byte[], mars.TaskAnswer> backend, Func<string, string, ImSDK.ImAnswer> imServer)
        {
            LibCore.CoreValue.Instance.EventAggregator = new Stylet.EventAggregator();
            Protocol.PushMessageRegister.Init();
            StartServices();
            var master = LibCore.Service.SC.Get<ServiceApi.User.IUserService>().getUserSession().GetMasterProfile();
            master.Id = me;
            master.Name = "me";
            UseIm(backend, imServer);
            LibCore.Service.SC.Get<ServiceApi.IM.IIMService>().onLogin();
        }

        /// <summary>Installs the backend and the IM server, and waits for the IM login to complete.</summary>
        internal static void UseIm(Func<mars.TaskRuntime, byte[], mars.TaskAnswer> backend, Func<string, string, ImSDK.ImAnswer> imServer)
        {
            mars.StandInBackend.Handler = backend;
            ImSDK.StandInImServer.Handler = imServer;
            var im = (ServiceImpl.IM.BaseMgr.TIMService)LibCore.Service.SC.Get<ServiceApi.IM.IIMService>().GetTIMService();
            System.Threading.SpinWait.SpinUntil(() => im.IsLogined, 5000);
        }

        class Catcher<T> : Stylet.IHandle<T>
        {
            public Func<T, bool> Wanted;
            public System.Threading.Tasks.TaskCompletionSource<T> Got = new System.Threading.Tasks.TaskCompletionSource<T>();
            public void Handle(T message) { if (Wanted(message)) Got.TrySetResult(message); }
        }

        /// <summary>Runs cause and waits up to 5 s for the first event it publishes that is wanted (any, by default).</summary>
        internal static async System.Threading.Tasks.Task<T> WaitFor<T>(Action cause, Func<T, bool> wanted = null)
        {
            var catcher = new Catcher<T> { Wanted = wanted ?? (m => true) };
            LibCore.EventBus.Subscribe(catcher);
            try
            {
                cause();
                return await catcher.Got.Task.WaitAsync(TimeSpan.FromSeconds(5));
            }
            finally
            {
                LibCore.EventBus.UnSubscribe(catcher);
            }
        }
    }
}
