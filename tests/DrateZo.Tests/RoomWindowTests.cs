using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using DrateZo.Pages.RoomModule;
using DrateZo.Pages.RoomModule.Emoji;
using LibCore;
using LibCore.Service;
using Pb;
using ServiceApi.Room;
using ServiceApi.Room.Session;
using Stylet;
using Xunit;
using static DrateZo.Tests.RoomModuleTests;

namespace DrateZo.Tests
{
    /// <summary>
    /// The room window's jobs (chairs, kick-out, ranking, dice, report) through its view model and
    /// the services it calls, on the room tests' start and stand-in backend, which answers each
    /// request by its function name.
    /// </summary>
    public class RoomWindowTests : IDisposable
    {
        readonly RoomModuleTests start = new RoomModuleTests();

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

        public void Dispose()
        {
            Execute.Dispatcher = null;
            start.Dispose();
        }

        /// <summary>Enters a room of nine chairs; seats[i] sits on chair i (0: empty).</summary>
        static async Task Enter(params long[] seats) => Assert.Null(await RoomModuleTests.Enter(Room(RoomPattern.RpStandard, seats)));

        /// <summary>
        /// The room window's model without running its constructor, whose talk panel and bottom bar
        /// do not load on Linux (WPF); the members tested read the room session only. The
        /// constructor's event bus subscription is made by the test that needs it.
        /// </summary>
        static RoomViewModel RoomWindow() => (RoomViewModel)System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(typeof(RoomViewModel));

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
            await Until(() => Talked(m => m.Content == "after"));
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

        /// <summary>
        /// A thrown dice plays on the thrower's chair, then shows its point there (after the
        /// dice's 3 s).
        /// </summary>
        [Fact]
        public async Task DicePush_ShowsItsPointOnTheSendersChair()
        {
            await Enter(Owner, Me);
            EmojiData.Instance.LoadConfig();
            var room = RoomWindow();
            EventBus.Subscribe(room);
            try
            {
                Push(100126, new BroadcastPlayDice { PlayerId = Owner, Point = 5 });

                var emoji = Session.GetChairsInfo().getChairBeans()[0].Chair.Player.EmojiUI;
                await Until(() => emoji.AnimPath.EndsWith("/emoji.png"));
                await Until(() => Equals(emoji.DragonRes, 5));
                Assert.Null(Session.GetChairsInfo().getChairBeans()[1].Chair.Player.EmojiUI.DragonRes);
            }
            finally
            {
                EventBus.UnSubscribe(room);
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
