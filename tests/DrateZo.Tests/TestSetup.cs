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
    }
}
