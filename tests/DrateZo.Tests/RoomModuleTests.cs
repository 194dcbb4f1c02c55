/*
 * Drives room features end to end through the program's services. The constructor starts the
 * services, sets the user's id to Me and gives StandInBackend a handler that parses each RPCInput,
 * records it in Requests and answers from Answers by its Func. A test adds the answers it needs,
 * joins a room built by Room through Enter, and where the server would broadcast, has an answer
 * call Push so the change comes back as a push. Pushes and events land asynchronously, so results
 * are read through Until, and talk lines through Talked.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading.Tasks;
using DrateZo.Pages.EggModule;
using DrateZo.Pages.RoomModule;
using Google.Protobuf;
using LibCore;
using LibCore.Network;
using LibCore.Service;
using mars;
using Pb;
using ServiceApi.Room;
using ServiceApi.Room.Session;
using ServiceApi.User;
using Xunit;

namespace DrateZo.Tests
{
    /// <summary>
    /// The room's jobs through the services its view models call, with the program's service map
    /// and a stand-in backend that answers each request by its function name.
    /// </summary>
    public class RoomModuleTests : IDisposable
    {
        /// <summary>
        /// Player ids that Room seats, plus the room id that Enter joins and Push tags pushes with;
        /// ChatPush is the command id the chat answer pushes on.
        /// </summary>
        internal const long Me = 1001, Owner = 2002, Guest = 3003, RoomId = 88;
        const int ChatPush = 100125;

        /// <summary>
        /// Static and shared by all tests, so the constructor empties both before each test; they
        /// are concurrent because the handler and the test both touch them.
        /// </summary>
        internal static readonly ConcurrentDictionary<string, Func<RPCInput, IMessage>> Answers = new ConcurrentDictionary<string, Func<RPCInput, IMessage>>();
        internal static readonly ConcurrentQueue<RPCInput> Requests = new ConcurrentQueue<RPCInput>();

        /// <summary>
        /// Each test starts the program's services afresh (other tests replace the service
        /// center), and leaves whatever room an earlier start left behind.
        /// </summary>
        public RoomModuleTests()
        {
            // A new EventAggregator is set before the services start, so they use this one.
            CoreValue.Instance.EventAggregator = new Stylet.EventAggregator();
            TestSetup.StartServices();
            SC.Start(typeof(ServiceApi.App.IAppService));
            // The master profile's id becomes Me, the id the tests seat in Room and look for in
            // chairs, gift receivers and talk lines.
            SC.Get<IUserService>().getUserSession().GetMasterProfile().Id = Me;

            Answers.Clear();
            Answers["GetFlowerInfo"] = _ => new FlowerInfoRes { Info = new OnlineFlower() };
            while (Requests.TryDequeue(out _)) { }
            StandInBackend.Handler = (task, bytes) =>
            {
                var input = RPCInput.Parser.ParseFrom(bytes);
                Requests.Enqueue(input);
                // A function with no answer still gets an RPCOutput, with an empty Rsp and Ret
                // left at its default.
                var answer = Answers.TryGetValue(input.Func, out var make) ? make(input) : null;
                return TaskAnswer.Ok(new RPCOutput { Rsp = answer?.ToByteString() ?? ByteString.Empty }.ToByteArray());
            };
            SC.Get<IRoomService>().GetRoomBaseMgr().leaveRoom();
        }

        public void Dispose()
        {
            // Leaves only if the test got into a room, and clears the handler so later tests that
            // expect no network see none.
            if (Session.isEnterRoom())
            {
                SC.Get<IRoomService>().GetRoomBaseMgr().leaveRoom();
            }
            StandInBackend.Handler = null;
        }

        static ScenePlayer Player(long id) => new ScenePlayer { Id = id, Name = "p" + id };

        /// <summary>A room of nine chairs; seats[i] sits on chair i (0: empty).</summary>
        internal static EnterRoomRes Room(RoomPattern pattern, params long[] seats)
        {
            var res = new EnterRoomRes { RoomId = RoomId, Name = "room", Pattern = pattern, Master = Player(Owner) };
            // Always nine chairs, and chairs past the given seats are empty: Room(RpStandard,
            // Owner, Me) puts Owner on chair 0, Me on chair 1 and nobody on chairs 2 to 8; a 0 in
            // seats also leaves its chair empty.
            for (int i = 0; i < 9; i++)
            {
                long id = i < seats.Length ? seats[i] : 0;
                res.Chairs.Add(new Chair { Id = i, Player = id == 0 ? null : Player(id) });
            }
            return res;
        }

        internal static async Task<NetworkError> Enter(EnterRoomRes room)
        {
            Answers["EnterRoom"] = _ => room;
            // The answer is set before the call so the EnterRoom request gets this room; a null
            // result means the join succeeded, as the tests assert.
            return await ((RoomModuleService)SC.Get<IRoomModuleService>()).EnterRoomAsync(RoomId, 0, "", RoomConstant.DEFAULT_FOLLOW_TYPE);
        }

        /// <summary>A push of the current room, as the server sends it.</summary>
        internal static void Push(int cmdId, IMessage body)
        {
            var push = new ServerPush { CmdId = cmdId, Body = body.ToByteString() };
            // roomid carries RoomId as text, the same room Enter joins.
            push.Opt.Add("roomid", RoomId.ToString());
            StandInBackend.Push(0, push.ToByteArray());
        }

        internal static async Task Until(Func<bool> done)
        {
            // Checks up to 100 times, 50 ms apart (about five seconds), stopping early once done
            // holds; the last assertion fails the test if it never did.
            for (int i = 0; i < 100 && !done(); i++)
            {
                await Task.Delay(50);
            }
            Assert.True(done());
        }

        internal static IRoomSession Session => SC.Get<IRoomService>().GetRoomSession();

        [Fact]
        public async Task EnterRoom_FillsTheRoomSession()
        {
            var error = await Enter(Room(RoomPattern.RpStandard, Owner, Me));

            Assert.Null(error);
            var session = Session;
            Assert.True(session.isEnterRoom());
            Assert.Equal(RoomId, session.GetRoomBaseInfo().RoomId);
            Assert.Equal("room", session.GetRoomBaseInfo().RoomName);
            Assert.Equal(RoomId, EnterRoomReq.Parser.ParseFrom(Requests.First(r => r.Func == "EnterRoom").Req).RoomId);
            // Owner is on chair 0 and Me on chair 1, so the master counts as seated.
            Assert.Equal(Owner, session.GetChairsInfo().getChairBeans()[0].Chair.Player.PlayerId);
            Assert.True(session.GetMasterInfo().IsOnChair);
        }

        [Fact]
        public async Task ChatLine_ReachesTheTalkList()
        {
            await Enter(Room(RoomPattern.RpStandard, Owner, Me));
            // The answer parses the ChatReq and pushes it back as a BroadcastChat from Me, so the
            // line reaches the talk list through the push, not the reply.
            Answers["SendChat"] = input =>
            {
                var chat = ChatReq.Parser.ParseFrom(input.Req);
                Push(ChatPush, new BroadcastChat { PlayerId = Me, Name = "me", Chat = chat });
                return new ChatRes();
            };

            var error = await SC.Get<IRoomService>().GetRoomBaseMgr().getTalkCtrl()
                .SendChat(new TalkMessage { Content = "hello", Data = new ServiceApi.Room.Bean.Talk() });

            Assert.Null(error);
            await Until(() => Talked(m => m.Content == "hello" && m.Id == Me));
        }

        [Fact]
        public async Task RoomPicture_IsUploadedAsTheRequestBody()
        {
            var picture = new byte[] { 0xFF, 0xD8, 1, 2, 3 };
            var bodies = new System.Collections.Generic.List<byte[]>();
            string answer = await UserModuleTests.WithShortLink("/res/uploading", "p/1.jpg",
                () => SC.Get<IRoomService>().GetRoomBaseMgr().getTalkCtrl().SendRoomPic(picture), bodies);

            Assert.Equal(picture, bodies.Single());
            Assert.Equal("p/1.jpg", answer);
        }

        [Fact]
        public async Task SitChair_UpdatesTheChairs()
        {
            await Enter(Room(RoomPattern.RpStandard, Owner, Guest));
            Answers["SitChair"] = input =>
            {
                var req = ChairSitReq.Parser.ParseFrom(input.Req);
                // The answer seats TargetId on the requested chair through a BroadcastChair push;
                // the session's chairs change only when that push is handled, hence Until below.
                Push(Protocol.Api.Chair.BroadcastChair.CMDID, new BroadcastChair { ChairId = req.ChairId, Chair = new Chair { Id = req.ChairId, Player = Player(req.TargetId) } });
                return new ChairSitRes();
            };

            Assert.Null(await SC.Get<IRoomService>().GetRoomBaseMgr().getChairCtrl().sitChair(Me, 4));

            await Until(() => Session.GetChairsInfo().getChairBeans()[4].Chair.Player?.PlayerId == Me);
            Assert.True(Session.GetMasterInfo().IsOnChair);
            Assert.Equal(4, Session.GetChairsInfo().findChairIdByPlayerId(Me));
        }

        [Fact]
        public async Task ChairPatterns_PersonalRoomsSeatTheUserOnlyOnTheBroadcastChair()
        {
            // In a personal room, Me on chair 3 does not count as seated and no rank chair is
            // needed; Me on chair 1 of a personal room, or on chair 3 of a standard room, does
            // count.
            await Enter(Room(RoomPattern.RpPersonal, Owner, Guest, 0, Me));
            Assert.False(Session.GetMasterInfo().IsOnChair);
            Assert.False(Session.GetChairsInfo().IsNeedRankChair);

            SC.Get<IRoomService>().GetRoomBaseMgr().leaveRoom();
            await Enter(Room(RoomPattern.RpPersonal, Owner, Me));
            Assert.True(Session.GetMasterInfo().IsOnChair);

            SC.Get<IRoomService>().GetRoomBaseMgr().leaveRoom();
            await Enter(Room(RoomPattern.RpStandard, Owner, Guest, 0, Me));
            Assert.True(Session.GetMasterInfo().IsOnChair);
        }

        [Fact]
        public async Task Gift_GoesToTheChosenReceivers()
        {
            await Enter(Room(RoomPattern.RpStandard, Owner, Me, Guest));
            GiftBatchPresentReq sent = null;
            Answers["BatchPresent"] = input => { sent = GiftBatchPresentReq.Parser.ParseFrom(input.Req); return new GiftPresentRes(); };

            // Owner on chair 0 and Guest on chair 2 are the receivers and Me on chair 1 is left
            // out, so ToIds comes out as Owner then Guest.
            var receivers = Session.GetGiftReceiverInfo().GetGiftReceivers().Select(r => r.PlayerId).ToList();
            var error = await SC.Get<ServiceApi.Gift.IGiftService>().SendBatchGift(receivers, 12, 3, "");

            Assert.Null(error);
            Assert.Equal(new[] { Owner, Guest }, sent.ToIds);
            Assert.Equal(12u, sent.GiftEntry);
            Assert.Equal(3u, sent.GiftNum);
        }

        [Fact]
        public async Task GiftReceivers_LeaveOutTheUserAndEmptyChairs_AndNoneIsRefusedLocally()
        {
            // Chairs 0 and 2 are empty and Me sits on 1, so Guest on chair 3 is the only receiver.
            await Enter(Room(RoomPattern.RpStandard, 0, Me, 0, Guest));
            Assert.Equal(new[] { Guest }, Session.GetGiftReceiverInfo().GetGiftReceivers().Select(r => r.PlayerId));

            // With no receivers the call returns an error and no BatchPresent request is recorded.
            var error = await SC.Get<ServiceApi.Gift.IGiftService>().SendBatchGift(new System.Collections.Generic.List<long>(), 12, 1, "");
            Assert.NotNull(error);
            Assert.DoesNotContain(Requests, r => r.Func == "BatchPresent");
        }

        [Fact]
        public async Task RoomSetting_SavedReachesTheSession()
        {
            await Enter(Room(RoomPattern.RpStandard, Owner, Me));
            SetRoomReq sent = null;
            Answers["SetRoom"] = input =>
            {
                // The answer keeps the parsed request and echoes its fields in a BroadcastRoomSet
                // push; sent is set once SetRoom returns, while the session changes only when the
                // push is handled.
                sent = SetRoomReq.Parser.ParseFrom(input.Req);
                Push(Protocol.Api.RoomSetting.BroadcastRoomSet.CMDID, new BroadcastRoomSet { RoomId = RoomId, Name = sent.Name, Greeting = sent.Greeting, Password = sent.Password, Pattern = sent.Pattern });
                return new SetRoomRes();
            };
            var bean = new ServiceApi.Room.Bean.RoomSettingBean();
            // Keeps the room's current pattern, so only name, greeting and password change.
            bean.setRoomName("new name").setRoomGreeting("hi all").setRoomPsw("123").setRoomPattern(Session.GetRoomBaseInfo().RoomPattern);

            Assert.Null(await SC.Get<IRoomService>().GetRoomBaseMgr().getSettingCtrl().SetRoom(bean));

            Assert.Equal("new name", sent.Name);
            await Until(() => Session.GetRoomBaseInfo().RoomName == "new name");
            Assert.Equal("hi all", Session.GetRoomBaseInfo().RoomGreeting);
            Assert.Equal("123", Session.GetRoomBaseInfo().Password);
        }

        internal const int EggRecordPush = 401101;

        internal static CrackEggRecord EggRecord(long playerId, long roomId, long award, string msg) =>
            new CrackEggRecord { PlayerId = (ulong)playerId, PlayerNickname = "p" + playerId, RoomId = roomId, AwardNum = award, Msg = msg };

        /// <summary>An egg result as the egg push hands it on, so the settings apply in order.</summary>
        static void EggResult(long playerId, long roomId, long award, string msg) =>
            EventBus.Publish(new ServiceApi.Egg.EggEvent.EggRecordEvent(EggRecord(playerId, roomId, award, msg)));

        static bool Talked(string content) => Talked(m => m.Content == content);

        /// <summary>Whether a line of the talk list matches, read under the lock its writers take.</summary>
        internal static bool Talked(Func<TalkMessage, bool> match)
        {
            var messages = Session.GetTalkInfo().GetTalkMessages();
            // Any runs inside the lock, so a push adding a line cannot change the list mid-scan.
            lock (messages) return messages.Any(match);
        }

        [Fact]
        public async Task CrackEgg_PutsTheResultInTheTalkList()
        {
            await Enter(Room(RoomPattern.RpStandard, Owner, Me));
            // The egg module service is started after entering, on top of the services the
            // constructor starts.
            SC.Start(typeof(ServiceApi.Egg.IEggModuleService));
            CrackEggReq sent = null;
            Answers["CrackEgg"] = input =>
            {
                sent = CrackEggReq.Parser.ParseFrom(input.Req);
                // The EGG talk line comes from this pushed record, not from the reply; Open in the
                // request follows the argument to CrackEggAsync.
                Push(EggRecordPush, EggRecord(Me, RoomId, 2, "%@砸出了%g"));
                return new CrackEggRes();
            };

            Assert.Null(await SC.Get<ServiceApi.Egg.IEggService>().CrackEggAsync(true));

            Assert.True(sent.Open);
            await Until(() => Talked(m => m.Type == RoomTalkType.EGG && m.Id == Me && m.Data.EggMsg.Msg2 == "砸出了"));
        }

        [Fact]
        public async Task EggResults_AreFilteredByTheTalkSettings()
        {
            await Enter(Room(RoomPattern.RpStandard, Owner, Me));
            SC.Start(typeof(ServiceApi.Egg.IEggModuleService));
            try
            {
                // Results are published in order, with the settings changed between them: Guest
                // with award 0, Me with award 1 and an empty message, Guest with award 5 while
                // only own results show, Guest in another room while only this room's show, then
                // Me with award 0.
                EggResult(Guest, RoomId, 0, "guest won nothing");
                EggResult(Me, RoomId, 1, "");
                CrackEggMsgSetting.ShowCrackEggMsgOnlySelf = true;
                EggResult(Guest, RoomId, 5, "guest won");
                CrackEggMsgSetting.ShowCrackEggMsgOnlySelf = false;
                CrackEggMsgSetting.ShowCrackEggMsgInRoom = true;
                EggResult(Guest, RoomId + 1, 5, "other room");
                EggResult(Me, RoomId, 0, "I won nothing");

                // Waits for the last result, then checks that none of the earlier ones produced a
                // line, including an EGG line with empty content from Me's empty message.
                await Until(() => Talked("I won nothing"));
                Assert.False(Talked("guest won nothing"));
                Assert.False(Talked("guest won"));
                Assert.False(Talked("other room"));
                Assert.False(Talked(m => m.Type == RoomTalkType.EGG && m.Content == ""));
            }
            finally
            {
                // The settings are static, so they are reset for other tests even when an
                // assertion fails.
                CrackEggMsgSetting.ShowCrackEggMsgOnlySelf = false;
                CrackEggMsgSetting.ShowCrackEggMsgInRoom = false;
            }
        }
    }
}
