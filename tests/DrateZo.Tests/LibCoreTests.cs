/*
 * Exercises the core library one piece at a time: service registration in ServiceLoader,
 * exact-type lookup in ModuleMgr, push routing by command id in MarsPushMgr, how a
 * UniPacketFuncton call turns server, network and decode failures into NetworkResult errors,
 * CoreSettings persistence per user, and the log level gate. The network tests drive
 * StandInBackend through its static Handler and Push. Each test that sets Handler puts it back to
 * null in a finally block, and the call that expects no network relies on that.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Google.Protobuf;
using LibCore;
using LibCore.Network;
using LibCore.Service;
using LibCoreUtils;
using mars;
using Pb;
using Xunit;

namespace DrateZo.Tests
{
    public class LibCoreTests
    {
        /// <summary>
        /// Runs once before any member of the class is used, so MarsService.Init comes before every
        /// test here.
        /// </summary>
        static LibCoreTests()
        {
            MarsService.Init();
        }

        interface IFooService { }
        interface IBarService { }

        /// <summary>
        /// Records which interfaces the loader accepted or refused, so a test reads the outcome
        /// from Ok and Failed; TestMap stays null unless a test sets it.
        /// </summary>
        class MapRegister : AbsServiceRegister
        {
            public Dictionary<Type, string> Map, TestMap;
            public List<Type> Ok = new List<Type>(), Failed = new List<Type>();
            public override Dictionary<Type, string> getServicesMap() { return Map; }
            public override Dictionary<Type, string> getTestServicesMap() { return TestMap; }
            public override void onRegisterSuccess(Type iService) { Ok.Add(iService); }
            public override void onRegisterFail(Type iService) { Failed.Add(iService); }
        }

        [Fact]
        public void ServiceLoader_FirstRegistrationWins_TestMapReplacesNormalMap()
        {
            var first = new MapRegister { Map = new Dictionary<Type, string> { { typeof(IFooService), "ServiceImpl.First" } } };
            var second = new MapRegister { Map = new Dictionary<Type, string> { { typeof(IFooService), "ServiceImpl.Second" } } };
            // The same interface is registered twice: the first register gets it in Ok and the
            // second in Failed, so the earlier implementation is kept.
            var loader = new ServiceLoader(false);
            loader.RegisterServices(first);
            loader.RegisterServices(second);
            Assert.Equal(new[] { typeof(IFooService) }, first.Ok);
            Assert.Equal(new[] { typeof(IFooService) }, second.Failed);

            var withTest = new MapRegister
            {
                Map = new Dictionary<Type, string> { { typeof(IFooService), "ServiceImpl.Foo" } },
                TestMap = new Dictionary<Type, string> { { typeof(IBarService), "ServiceImpl.TestBar" } },
            };
            // A loader built with true reports only IBarService from the test map, and IFooService
            // stays free, so registering it by hand afterwards succeeds.
            var testLoader = new ServiceLoader(true);
            testLoader.RegisterServices(withTest);
            Assert.Equal(new[] { typeof(IBarService) }, withTest.Ok);
            Assert.True(testLoader.RegisterService(typeof(IFooService), "ServiceImpl.Foo"));
        }

        class ModuleA : IBaseModule { public void OnStart() { } public void OnStop() { } }
        class ModuleB : ModuleA { }

        [Fact]
        public void ModuleMgr_GetMatchesExactTypeOnly()
        {
            var b = new ModuleB();
            var a = new ModuleA();
            // B is registered first and derives from A, yet Get<ModuleA> returns a and
            // Get<IBaseModule> finds nothing, so lookup goes by the exact registered type, not by
            // base types or interfaces.
            ModuleMgr.Register(b);
            ModuleMgr.Register(a);
            Assert.Same(a, ModuleMgr.Get<ModuleA>());
            Assert.Same(b, ModuleMgr.Get<ModuleB>());
            Assert.Null(ModuleMgr.Get<IBaseModule>());
        }

        class PushObserver : IMarsPushObserver
        {
            /// <summary>
            /// Completes on the first push only; TrySetResult ignores later pushes instead of
            /// throwing.
            /// </summary>
            public TaskCompletionSource<Tuple<int, IMessage, IDictionary<string, string>>> Got =
                new TaskCompletionSource<Tuple<int, IMessage, IDictionary<string, string>>>();
            public void OnPush(int cmdID, IMessage message, IDictionary<string, string> opt)
            {
                Got.TrySetResult(Tuple.Create(cmdID, message, opt));
            }
        }

        [Fact]
        public async Task MarsPushMgr_RoutesPushToObserversOfItsCmdId()
        {
            // The decoder tells MarsPushMgr which message type the body of cmd 9001 parses into,
            // which is why Item2 can be cast to RPCInput below.
            MarsPushMgr.RegisterMessageDecoder(9001, typeof(RPCInput));
            var wanted = new PushObserver();
            var other = new PushObserver();
            MarsPushMgr.AddObserver(9001, wanted);
            MarsPushMgr.AddObserver(9002, other);

            var push = new ServerPush { CmdId = 9001, Body = new RPCInput { Func = "Notice" }.ToByteString() };
            push.Opt.Add("room", "7");
            StandInBackend.Push(0, push.ToByteArray());

            // The push reaches observers asynchronously; the five-second cap makes a missed route
            // fail rather than hang.
            var got = await wanted.Got.Task.WaitAsync(TimeSpan.FromSeconds(5));
            Assert.Equal(9001, got.Item1);
            Assert.Equal("Notice", ((RPCInput)got.Item2).Func);
            Assert.Equal("7", got.Item3["room"]);
            Assert.False(other.Got.Task.IsCompleted);
            // Observers are static registrations, so they are removed to keep later pushes in
            // other tests from reaching them.
            MarsPushMgr.DelObserver(9001, wanted);
            MarsPushMgr.DelObserver(9002, other);
        }

        class EchoCall : UniPacketFuncton<RPCInput, RPCInput>
        {
            public EchoCall(RPCInput request) : base(request) { }
            protected override string GetServantName() { return "echo.EchoObj"; }
            protected override string GetFuncName() { return "Echo"; }
        }

        [Fact]
        public async Task MarsTransporter_ReportsServerAndNetworkErrors()
        {
            // A reply that parses as an RPCOutput with a nonzero Ret is reported as a business
            // error, with Ret as ErrorCode and Desc as ErrorMsg: here 12 and "no such room".
            StandInBackend.Handler = (task, request) => TaskAnswer.Ok(new RPCOutput { Ret = 12, Desc = "no such room" }.ToByteArray());
            NetworkResult<RPCInput> biz;
            try
            {
                biz = await new EchoCall(new RPCInput()).Execute<RPCInput>();
            }
            finally
            {
                StandInBackend.Handler = null;
            }
            Assert.False(biz.IsSuccess);
            Assert.Equal(ErrorType.ERROR_BIZ, biz.Error.ErrorType);
            Assert.Equal(12, biz.Error.ErrorCode);
            Assert.Equal("no such room", biz.Error.ErrorMsg);

            // Handler is null again here, so the call comes back as ERROR_NETWORK with
            // kEctNoNetwork as its code.
            var offline = await new EchoCall(new RPCInput()).Execute<RPCInput>();
            Assert.False(offline.IsSuccess);
            Assert.Equal(ErrorType.ERROR_NETWORK, offline.Error.ErrorType);
            Assert.Equal((int)MMErrException.kEctNoNetwork, offline.Error.ErrorCode);

            // A body that is no RPCOutput comes back at once as a decode error.
            StandInBackend.Handler = (task, request) => TaskAnswer.Ok(new byte[] { 0xFF, 0xFF });
            // Taken before the call so the last assertion can bound how long it took.
            var started = DateTime.Now;
            NetworkResult<RPCInput> garbled;
            try
            {
                garbled = await new EchoCall(new RPCInput()).Execute<RPCInput>();
            }
            finally
            {
                StandInBackend.Handler = null;
            }
            Assert.Equal(ErrorType.ERROR_DECODE_DATA, garbled.Error.ErrorType);
            Assert.True(DateTime.Now - started < TimeSpan.FromSeconds(5));
        }

        [Fact]
        public void CoreSettings_ValuesSurviveAReload()
        {
            // Load points settings at the app storage path; Create gives a store keyed by a user
            // id, and a second Create for the same id reads what the first wrote.
            CoreSettings.Load(CoreValue.Instance.AppStoragePath);
            var settings = CoreSettings.Create("10086");
            settings.SetIntValue("int", 42);
            settings.SetLongValue("long", 1L << 40);
            settings.SetBoolValue("bool", true);
            settings.SetStringValue("str", "hello");
            settings.SetStringValue("empty", "");

            var reloaded = CoreSettings.Create("10086");
            Assert.Equal(42, reloaded.GetIntValue("int", 0));
            Assert.Equal(1L << 40, reloaded.GetLongValue("long", 0));
            Assert.True(reloaded.GetBoolValue("bool", false));
            Assert.Equal("hello", reloaded.GetStringValue("str", null));
            // A stored empty string gives back the default, and an id with no values returns the
            // default for any key.
            Assert.Equal("default", reloaded.GetStringValue("empty", "default"));
            Assert.Equal(7, CoreSettings.Create("other").GetIntValue("int", 7));

            // The user's settings follow the user who is logged in.
            CoreValue.Instance.UserID = "10086";
            Assert.Equal(42, CoreValue.Instance.UserSettings.GetIntValue("int", 0));
            CoreValue.Instance.UserID = "other";
            Assert.Equal(7, CoreValue.Instance.UserSettings.GetIntValue("int", 7));
            // Resets the user id so later tests do not run as this user.
            CoreValue.Instance.UserID = "";
        }

        [Fact]
        public void Log_LevelGate_PassesTheMoreSevereLevels()
        {
            var level = global::Log.L.getLogLevel();
            try
            {
                // With the gate at WARN, ERROR passes and INFO does not; the shared logger's
                // earlier level is saved before and restored in finally.
                global::Log.L.setLogLevel(global::Log.LogLevel.WARN);
                Assert.True(global::Log.L.isLogLevelEnabled(global::Log.LogLevel.ERROR));
                Assert.False(global::Log.L.isLogLevelEnabled(global::Log.LogLevel.INFO));
            }
            finally
            {
                global::Log.L.setLogLevel(level);
            }
        }
    }
}
