using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading.Tasks;
using DrateZo.Pages.RoomModule;
using DrateZo.Pages.RoomModule.Bottom;
using DrateZo.Pages.UserModule.Setting;
using Google.Protobuf;
using LibCore;
using LibCore.Network;
using LibCore.Service;
using LibGMESDK;
using mars;
using Pb;
using ServiceApi.Live;
using ServiceApi.Room;
using ServiceApi.Room.Session;
using ServiceApi.User;
using Xunit;
using static DrateZo.Pages.RoomModule.Action.RoomAction;

namespace DrateZo.Tests
{
    /// <summary>
    /// The room's voice through the GME engine stand-in: joining, the role, push-to-talk, the speak
    /// mode chosen in settings, system sound and the engine's events, with the program's service
    /// map and a stand-in backend.
    /// </summary>
    public class RoomVoiceTests : IDisposable
    {
        /// <summary>
        /// Room(Owner, Me) puts Owner on chair 0 and Me on chair 1, and the tests rely on those
        /// seats.
        /// </summary>
        const long Me = 1001, Owner = 2002, RoomId = 89;

        /// <summary>
        /// Each engine call is recorded as "Name(arg1,arg2)". Called matches these strings exactly,
        /// so bool arguments appear as True or False.
        /// </summary>
        static readonly ConcurrentQueue<string> EngineCalls = new ConcurrentQueue<string>();
        static readonly ConcurrentDictionary<string, int> EngineFailures = new ConcurrentDictionary<string, int>();

        public RoomVoiceTests()
        {
            // Each test gets a new event aggregator before any services start.
            CoreValue.Instance.EventAggregator = new Stylet.EventAggregator();
            TestSetup.StartServices();
            SC.Start(typeof(ServiceApi.App.IAppService));
            // Makes 1001 the local user, so the session sees Me as the player seated on chair 1.
            SC.Get<IUserService>().getUserSession().GetMasterProfile().Id = Me;

            // Only EnterRoom gets a real answer. Every other function gets an RPCOutput with an
            // empty Rsp.
            StandInBackend.Handler = (task, bytes) =>
            {
                var input = RPCInput.Parser.ParseFrom(bytes);
                IMessage answer = null;
                if (input.Func == "EnterRoom")
                {
                    answer = Room(Owner, Me);
                }
                return TaskAnswer.Ok(new RPCOutput { Rsp = answer?.ToByteString() ?? ByteString.Empty }.ToByteArray());
            };
            // The queue and the failure map are static, so they are emptied before the new engine
            // handler is installed. Otherwise calls and failures from an earlier test would leak
            // into this one.
            while (EngineCalls.TryDequeue(out _)) { }
            EngineFailures.Clear();
            StandInEngine.Handler = (name, args) =>
            {
                EngineCalls.Enqueue(name + "(" + string.Join(",", args) + ")");
                return EngineFailures.TryGetValue(name, out int code) ? code : 0;
            };
            // Each test starts outside any room, whatever state the services had before.
            SC.Get<IRoomService>().GetRoomBaseMgr().leaveRoom();
        }

        public void Dispose()
        {
            // Leaves only if the test itself left the client in a room.
            if (Session.isEnterRoom())
            {
                SC.Get<IRoomService>().GetRoomBaseMgr().leaveRoom();
            }
            // Ends the engine, so no callback of this test reaches the next one.
            SC.Get<ILiveService>().deinit();
            StandInBackend.Handler = null;
            StandInEngine.Handler = null;
        }

        static IRoomSession Session => SC.Get<IRoomService>().GetRoomSession();

        /// <summary>
        /// Always builds nine chairs, with ids 0 to 8. Seats past the ninth are ignored, and a
        /// missing or 0 id leaves the chair empty. For example, Room(2002, 1001) fills chairs 0 and
        /// 1.
        /// </summary>
        static EnterRoomRes Room(params long[] seats)
        {
            var res = new EnterRoomRes { RoomId = RoomId, Name = "room", Pattern = RoomPattern.RpStandard, Master = new ScenePlayer { Id = Owner } };
            for (int i = 0; i < 9; i++)
            {
                long id = i < seats.Length ? seats[i] : 0;
                res.Chairs.Add(new Chair { Id = i, Player = id == 0 ? null : new ScenePlayer { Id = id, Name = "p" + id } });
            }
            return res;
        }

        static async Task Enter()
        {
            // A null result counts as a successful entry, and any other value fails the test. The
            // room id and default follow type are passed, with 0 and an empty string for the other
            // two arguments.
            Assert.Null(await ((RoomModuleService)SC.Get<IRoomModuleService>()).EnterRoomAsync(RoomId, 0, "", RoomConstant.DEFAULT_FOLLOW_TYPE));
        }

        /// <summary>
        /// Polls up to 100 times, 50 ms apart (about five seconds), then asserts one last check. A
        /// condition that never holds therefore fails the test instead of hanging it.
        /// </summary>
        static async Task Until(Func<bool> done)
        {
            for (int i = 0; i < 100 && !done(); i++)
            {
                await Task.Delay(50);
            }
            Assert.True(done());
        }

        static bool Called(string call) => EngineCalls.Contains(call);

        /// <summary>
        /// Turns the join callback into a task: success gives 0 and failure gives the engine's
        /// code. TrySetResult keeps only the first result.
        /// </summary>
        class JoinResult : OnJoinCallback
        {
            public readonly TaskCompletionSource<int> Code = new TaskCompletionSource<int>();
            public void onJoinSuccess() => Code.TrySetResult(0);
            public void onJoinFail(int code) => Code.TrySetResult(code);
        }

        [Fact]
        public async Task EnterRoom_JoinsTheVoiceRoomThroughTheEngine_AndLeavingExitsIt()
        {
            var live = SC.Get<ILiveService>();
            await Enter();

            // The engine must have been asked to enter a voice room with the same id as the game
            // room, using the standard audio profile.
            Assert.True(Called("EnterRoom(" + RoomId + "," + LiveConstant.AUDIO_PROFILE_STANDARD + ")"));
            // The engine's callback, delivered by polling, reports the join; the room then sets its volumes.
            int speakerVolume = SC.Get<IRoomService>().GetRoomBaseMgr().GetRoomAudioCtrl().GetRoomAudioConfig().SpeakerVolume;
            // Both conditions are awaited together because the engine's join callback arrives
            // later, by polling.
            await Until(() => live.isConnected() && Called("SetSpeakerVolume(" + speakerVolume + ")"));
            Assert.Equal(speakerVolume, live.getSpeakerVolume());

            SC.Get<IRoomService>().GetRoomBaseMgr().leaveRoom();
            // Leaving calls the engine synchronously, so these checks need no waiting.
            Assert.True(Called("ExitRoom()"));
            Assert.False(live.isConnected());
        }

        [Fact]
        public async Task JoinChannel_EngineFailure_TakesTheFailurePath()
        {
            var live = SC.Get<ILiveService>();
            // Calls the live service directly, without entering a room.
            var channel = new ChannelBuilder { ChannelId = "7", Uid = Me, IsBroadcaster = true, RoomType = LiveConstant.AUDIO_PROFILE_FLUENCY };

            // The engine takes the call and its callback refuses the room.
            EngineFailures["EnterRoom"] = 1001;
            var refused = new JoinResult();
            live.joinChannel(channel, refused);
            // WaitAsync makes a callback that never arrives fail with a timeout instead of
            // blocking the test.
            Assert.Equal(1001, await refused.Code.Task.WaitAsync(TimeSpan.FromSeconds(5)));
            Assert.False(live.isConnected());

            // No engine: the call itself fails, and the mic stays off.
            StandInEngine.Handler = null;
            var noEngine = new JoinResult();
            live.joinChannel(channel, noEngine);
            Assert.Equal(GMEContext.ERR_NO_ENGINE, await noEngine.Code.Task.WaitAsync(TimeSpan.FromSeconds(5)));
            live.enableMic();
            Assert.False(live.isEnableMic());
        }

        [Fact]
        public async Task Logout_ExitsTheVoiceRoomAndEndsTheEngineDisconnected()
        {
            var live = SC.Get<ILiveService>();
            live.joinChannel(new ChannelBuilder { ChannelId = "7", Uid = Me, RoomType = LiveConstant.AUDIO_PROFILE_FLUENCY }, new JoinResult());
            // Waits for the engine's polled join callback before logging out.
            await Until(live.isConnected);

            ((AbsXService)live).onLogout();
            Assert.True(Called("ExitRoom()"));
            Assert.False(live.isConnected());
        }

        [Fact]
        public async Task PushToTalk_TheSpeakKeyOpensTheMicWhileHeld_OnlyWithTheChairsSpeechOn()
        {
            var live = SC.Get<ILiveService>();
            await Enter();
            // Out of free speak the room turns the mic off once the user sits on a chair.
            await Until(() => Called("EnableMic(False)"));
            // Switches the room to push-to-talk on the F2 key, with mouse and free speak off.
            var config = Session.GetRoomConfigInfo();
            config.PressKeySpeakIsChecked = true;
            config.PressMouseSpeakIsChecked = false;
            config.FreeSpeakIsChecked = false;
            config.KeyInputString = "F2";
            var bottom = new BottomOperationViewModel();
            try
            {
                // F3 is not the configured key, so the mic stays closed.
                EventBus.Publish(new KeyDownSpeakAction("F3"));
                Assert.False(live.isEnableMic());
                // The chair's speech is off (the bottom bar's mic button): the key does nothing.
                EventBus.Publish(new KeyDownSpeakAction("F2"));
                Assert.False(Called("EnableMic(True)"));

                // A null result means the chair's speech was switched on. After that, the speak
                // key opens the mic.
                Assert.Null(await SC.Get<IRoomService>().GetRoomBaseMgr().getChairCtrl().setChairSpeakOnOff(true));
                EventBus.Publish(new KeyDownSpeakAction("F2"));
                Assert.True(live.isEnableMic());
                Assert.True(Called("EnableMic(True)"));

                // Releasing the key closes the mic again.
                EventBus.Publish(new KeyUpNoSpeakAction("F2"));
                Assert.False(live.isEnableMic());
            }
            finally
            {
                // The bottom bar is closed even when an assertion fails.
                bottom.DoClose();
            }
        }

        [Fact]
        public async Task SpeakMode_ChosenInSettings_IsTheOneTheRoomReads()
        {
            var page = new VoiceSettingViewModel();
            try
            {
                // The speak mode is chosen before entering, so the room reads it when it loads its
                // config.
                page.ChooseMouseSpeak();
                await Enter();

                var config = Session.GetRoomConfigInfo();
                Assert.True(config.PressMouseSpeakIsChecked);
                Assert.False(config.PressKeySpeakIsChecked);
                Assert.Equal("按住" + config.MouseInputString + "发言", config.SpeakTips);
                // A new RoomConfigInfo reads the saved settings, which shows the choice was
                // persisted and not only kept in memory.
                var saved = new RoomConfigInfo();
                saved.InitConfig();
                Assert.True(saved.PressMouseSpeakIsChecked);

                // In the room the chair's speech follows the mode chosen: free speech opens the mic.
                page.ChooseFreeSpeak();
                await Until(SC.Get<ILiveService>().isEnableMic);
            }
            finally
            {
                SC.Get<IRoomService>().GetRoomBaseMgr().leaveRoom();
                // Puts key speak back as the saved choice, after leaving the room.
                page.ChooseKeySpeak();
            }
        }

        [Fact]
        public async Task VoiceSettings_InARoom_MutingTheSpeakerReachesTheEngine()
        {
            await Enter();
            var bottom = new BottomOperationViewModel();
            var page = new VoiceSettingViewModel();
            // Reads the current mute flag so the test works from either starting state. For
            // example, if the speaker starts unmuted (False), the toggle sends
            // EnableSpeaker(False).
            bool muted = page.RoomAudioConfig.IsSpeakerMute;
            try
            {
                page.SpeakerMuteChange();
                Assert.True(Called("EnableSpeaker(" + muted + ")"));
                Assert.Equal(!muted, page.RoomAudioConfig.IsSpeakerMute);
            }
            finally
            {
                // A second toggle restores the flag the test found.
                page.SpeakerMuteChange();
                bottom.DoClose();
            }
        }

        [Fact]
        public async Task ChairBan_ClosesTheMicOnTheEngine_AndKeepsItClosed()
        {
            var live = SC.Get<ILiveService>();
            await Enter();
            await Until(() => Called("EnableMic(False)"));
            live.enableMic();
            Assert.True(live.isEnableMic());
            // Drains the recorded calls, so the checks below see only calls caused by the ban
            // push.
            while (EngineCalls.TryDequeue(out _)) { }

            var ban = new BroadcastChairSpeak { TargetId = Me, ChairBanSpeak = true };
            // Builds the server push by hand, using the chair-speak command id and the ban as its
            // body.
            StandInBackend.Push(0, new ServerPush { CmdId = Protocol.Api.Chair.BroadcastChairSpeak.CMDID, Body = ban.ToByteString() }.ToByteArray());
            // The ban turns Me into an audience member on the engine (SwitchRole(False)) and
            // closes the mic.
            await Until(() => Called("SwitchRole(False)"));
            Assert.True(Called("EnableMic(False)"));
            Assert.False(live.isEnableMic());

            // An audience member's mic does not open.
            live.enableMic();
            Assert.False(live.isEnableMic());
        }

        [Fact]
        public async Task EngineEvents_MarkTheTalkingChair_MuteWhoIsOffTheChairs_AndShowTheDelay()
        {
            await Enter();
            var bottom = new BottomOperationViewModel();
            try
            {
                // Owner sits on chair 0, so a volume event of 60 for Owner marks that chair as
                // talking.
                StandInEngine.Raise(GMEEvent.SpeakerVolume, Owner.ToString(), 60);
                await Until(() => Session.GetChairsInfo().getChairBeans()[0].Chair.Player.SoundOnoff);

                const long Guest = 3003;
                // 3003 is on no chair, so when the engine reports them unmuted, the client mutes
                // their remote audio.
                StandInEngine.Raise(GMEEvent.RemoteAudioMute, Guest.ToString(), false);
                await Until(() => Called("MuteRemoteAudio(" + Guest + ",True)"));

                // The first value, 120, is the delay the bottom bar shows.
                StandInEngine.Raise(GMEEvent.NetworkQuality, 120, 0.0, 1);
                await Until(() => bottom.NetworkDelay == 120);
            }
            finally
            {
                bottom.DoClose();
            }
        }

        [Fact]
        public async Task LeavingTheRoom_StopsSystemSound()
        {
            var live = SC.Get<ILiveService>();
            await Enter();
            // Starts system accompaniment, which the live service records as its current
            // accompaniment type.
            new SelectAccompanimentViewModel().PlaySystemAccompany();
            Assert.Equal(AccompanyType.ACCOMPANY_TYPE_SYSTEM, live.CurrentAccompanyType);

            SC.Get<IRoomService>().GetRoomBaseMgr().leaveRoom();
            // Leaving the room stops the system audio on the engine and clears the accompaniment
            // type.
            Assert.True(Called("StopSystemAudio()"));
            Assert.Equal(AccompanyType.ACCOMPANY_TYPE_NONE, live.CurrentAccompanyType);
        }
    }
}
