using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using DrateZo.Pages.RoomModule;
using DrateZo.Pages.RoomModule.Emoji;
using Google.Protobuf;
using LibCore;
using LibCore.Service;
using mars;
using Pb;
using EmojiBean = ServiceApi.Room.Bean.EmojiBean;
using Talk = ServiceApi.Room.Bean.Talk;
using ServiceApi.Room;
using ServiceApi.Room.Session;
using ServiceApi.User;
using Stylet;
using Xunit;

namespace DrateZo.Tests
{
    /// <summary>
    /// The room window's jobs (chairs, kick-out, ranking, emoji, report) through its view model and
    /// the services it calls, with the program's service map and a stand-in backend that answers
    /// each request by its function name.
    /// </summary>
    public class RoomWindowTests : IDisposable
    {
        const long Me = 1001, Owner = 2002, RoomId = 88;

        static readonly ConcurrentDictionary<string, Func<RPCInput, IMessage>> Answers = new ConcurrentDictionary<string, Func<RPCInput, IMessage>>();

        /// <summary>
        /// Runs at once what the program hands to the UI thread; a window it opens (a message box)
        /// can't load here, as WPF is not on Linux, and is left out.
        /// </summary>
        sealed class NoWindows : IDispatcher
        {
            public void Post(Action action)
            {
                try { action(); } catch (FileNotFoundException) { }
            }

            public void Send(Action action) => Post(action);

            public bool IsCurrent => false;
        }

        public RoomWindowTests()
        {
            CoreValue.Instance.EventAggregator = new EventAggregator();
            TestSetup.StartServices();
            SC.Start(typeof(ServiceApi.App.IAppService));
            SC.Get<IUserService>().getUserSession().GetMasterProfile().Id = Me;
            Answers.Clear();
            StandInBackend.Handler = (task, bytes) =>
            {
                var input = RPCInput.Parser.ParseFrom(bytes);
                var answer = Answers.TryGetValue(input.Func, out var make) ? make(input) : null;
                return TaskAnswer.Ok(new RPCOutput { Rsp = answer?.ToByteString() ?? ByteString.Empty }.ToByteArray());
            };
            SC.Get<IRoomService>().GetRoomBaseMgr().leaveRoom();
        }

        public void Dispose()
        {
            Execute.Dispatcher = null;
            if (Session.isEnterRoom())
            {
                SC.Get<IRoomService>().GetRoomBaseMgr().leaveRoom();
            }
            StandInBackend.Handler = null;
        }

        static IRoomSession Session => SC.Get<IRoomService>().GetRoomSession();

        static ScenePlayer Player(long id) => new ScenePlayer { Id = id, Name = "p" + id };

        /// <summary>Enters a room of nine chairs; seats[i] sits on chair i (0: empty).</summary>
        static async Task Enter(params long[] seats)
        {
            var room = new EnterRoomRes { RoomId = RoomId, Name = "room", Pattern = RoomPattern.RpStandard, Master = Player(Owner) };
            for (int i = 0; i < 9; i++)
            {
                long id = i < seats.Length ? seats[i] : 0;
                room.Chairs.Add(new Chair { Id = i, Player = id == 0 ? null : Player(id) });
            }
            Answers["EnterRoom"] = _ => room;
            Assert.Null(await ((RoomModuleService)SC.Get<IRoomModuleService>()).EnterRoomAsync(RoomId, 0, "", RoomConstant.DEFAULT_FOLLOW_TYPE));
        }

        /// <summary>A push of the current room, as the server sends it.</summary>
        static void Push(int cmdId, IMessage body)
        {
            var push = new ServerPush { CmdId = cmdId, Body = body.ToByteString() };
            push.Opt.Add("roomid", RoomId.ToString());
            StandInBackend.Push(0, push.ToByteArray());
        }

        /// <summary>
        /// The room window's model without running its constructor, whose talk panel and bottom bar
        /// do not load on Linux (WPF); the members tested read the room session only. The
        /// constructor's event bus subscription is made by the test that needs it.
        /// </summary>
        static RoomViewModel RoomWindow() => (RoomViewModel)System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(typeof(RoomViewModel));

        static async Task Until(Func<bool> done)
        {
            for (int i = 0; i < 100 && !done(); i++)
            {
                await Task.Delay(50);
            }
            Assert.True(done());
        }

        [Fact]
        public async Task LeaveChair_FreesTheUsersChair()
        {
            await Enter(Owner, 0, Me);
            ChairLeaveReq sent = null;
            Answers["LeaveChair"] = input =>
            {
                sent = ChairLeaveReq.Parser.ParseFrom(input.Req);
                Push(Protocol.Api.Chair.BroadcastChair.CMDID, new BroadcastChair { ChairId = sent.ChairId, Chair = new Chair { Id = sent.ChairId } });
                return new ChairLeaveRes();
            };

            RoomWindow().LeaveChair();

            await Until(() => !Session.GetMasterInfo().IsOnChair);
            Assert.Equal(2, sent.ChairId);
            Assert.Null(Session.GetChairsInfo().getChairBeans()[2].Chair.Player);
        }

        [Fact]
        public async Task KickoutAndClosedRoom_TakeThePlayerOutOfTheRoom()
        {
            const int KickoutPush = 100042, CloseRoomPush = 100050;
            SC.Start(typeof(IRoomModuleService));
            await Enter(Owner, Me);
            Execute.Dispatcher = new NoWindows();

            // Pushes are handled in order: the chat line after another player's kick-out shows
            // that kick-out has been handled.
            Push(KickoutPush, new BroadcastKickout { RoomId = RoomId, PlayerId = Owner + 1, ManagerId = Owner });
            Push(100125, new BroadcastChat { PlayerId = Owner, Chat = new ChatReq { Content = "after" } });
            await Until(() => Session.GetTalkInfo().GetTalkMessages().Any(m => m.Content == "after"));
            Assert.True(Session.isEnterRoom());
            Push(KickoutPush, new BroadcastKickout { RoomId = RoomId, PlayerId = Me, ManagerId = Owner, ManagerName = "p" + Owner });
            await Until(() => !Session.isEnterRoom());

            await Enter(Owner, Me);
            Push(CloseRoomPush, new BroadcastCloseRoom { RoomId = RoomId });
            await Until(() => !Session.isEnterRoom());
        }

        [Fact]
        public async Task Ranking_ListsLoadedOnEnteringTheRoom()
        {
            Answers["GetRoomRankList"] = input =>
            {
                var req = GetRoomRankReq.Parser.ParseFrom(input.Req);
                int code = req.Type * 10 + req.RankFlag;
                return new GetRoomRankRes { TotalValue = (ulong)code, RoomRankList = { new Pb.Rank { Id = code, Name = "r" + code, Value = code } } };
            };

            await Enter(Owner, Me);

            var room = RoomWindow();
            await Until(() => new[] { room.DayWealths, room.DayCharms, room.WeekWealths, room.WeekCharms, room.TotalWealths, room.TotalCharms }.All(list => list.Count == 1));
            Assert.Equal("r11", room.DayWealths.Single().Name);
            Assert.Equal("r21", room.DayCharms.Single().Name);
            Assert.Equal("r12", room.WeekWealths.Single().Name);
            Assert.Equal(22, room.WeekCharms.Single().RankValue);
            Assert.Equal("r13", room.TotalWealths.Single().Name);
            Assert.Equal("r23", room.TotalCharms.Single().Name);
            Assert.Equal(11ul, room.RankListInfo.DayWealthTotal);
        }

        [Fact]
        public async Task EmojiChat_PlaysOnTheSendersChairForItsLength()
        {
            await Enter(Owner, Me);
            var emoji = new EmojiBean { EmojiId = 7, Len = 3, Speed = 100, Path = "7.gif" };
            EmojiData.Instance.Emojis.Add(emoji);
            Answers["SendChat"] = input =>
            {
                Push(100125, new BroadcastChat { PlayerId = Me, Name = "me", Chat = ChatReq.Parser.ParseFrom(input.Req) });
                return new ChatRes();
            };
            var room = RoomWindow();
            EventBus.Subscribe(room);
            try
            {
                var talk = new Talk { Type = (int)ConstantsUtils.ResultType.CHAT_EMOJI, EmojiId = 7 };
                Assert.Null(await SC.Get<IRoomService>().GetRoomBaseMgr().getTalkCtrl().SendChat(new TalkMessage { Content = "", Data = talk }));

                var chair = Session.GetChairsInfo().getChairBeans()[1];
                await Until(() => chair.Emoji == emoji);
                Assert.Null(Session.GetChairsInfo().getChairBeans()[0].Emoji);
                await Until(() => chair.Emoji == null);
            }
            finally
            {
                EventBus.UnSubscribe(room);
                EmojiData.Instance.Emojis.Remove(emoji);
            }
        }

        [Fact]
        public async Task Report_ShowsThePlayer_AndSendsTheReasonsAndTheRemark()
        {
            // The backend knows the owner only: a query for any other player (such as 0) fails.
            var asked = new ConcurrentQueue<long>();
            Answers["GetPlayer"] = input =>
            {
                var id = PlayerReq.Parser.ParseFrom(input.Req).Id;
                asked.Enqueue(id);
                return id == Owner ? new PlayerRes { Player = new Player { Id = Owner, Nickname = "owner" } } : null;
            };
            var report = new ReportViewModel();
            report.SetId(Owner);
            await Until(() => report.NameAndId == "owner(2002)");
            Assert.Equal(new[] { Owner }, asked);
            report.Politically_Sensitive = true;
            report.Ads = true;
            report.Remark = "spam";

            var bodies = new List<byte[]>();
            var result = await UserModuleTests.WithShortLink("/res/uploading", "{\"code\":0}",
                () => SC.Get<ServiceApi.Report.IReportService>().UsersToReport("key", new string[3], Owner, report.GetReportTypes(), report.GetRemark()), bodies);

            Assert.Equal("感谢您的举报，我们会尽快核实处理", result.ErrorMsg);
            var sent = ReportReq.Parser.ParseFrom(bodies.Single());
            Assert.Equal("0,2", sent.Types_);
            Assert.Equal("spam", sent.Remark);
            Assert.Equal((ulong)Owner, sent.TargetId);
        }
    }
}
