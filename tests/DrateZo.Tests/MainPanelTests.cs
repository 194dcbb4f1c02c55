using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DrateZo.Pages.LuckyDraw;
using Google.Protobuf;
using LibCore.Network;
using LibCore.Service;
using mars;
using Pb;
using ServiceApi.Hall;
using ServiceApi.LuckyDraw;
using ServiceImpl.Hall;
using Xunit;

namespace DrateZo.Tests
{
    /// <summary>
    /// The main panel's jobs through the services its view models call, answered by the stand-in
    /// backend: the hall tabs and lists, search, the radio-friend feed and gifts, the lucky draw.
    /// </summary>
    public class MainPanelTests : IDisposable
    {
        public MainPanelTests()
        {
            // xUnit builds a new instance for each test, so every test starts from newly started
            // services.
            TestSetup.StartServices();
        }

        /// <summary>Stops this test's services, so that they observe no later pushes.</summary>
        public void Dispose()
        {
            StandInBackend.Handler = null;
            ServiceCenter.Instance.DeInit();
        }

        /// <summary>Answers each call with what answer gives for its function name; null is a network error.</summary>
        static List<RPCInput> Serve(Func<RPCInput, IMessage> answer)
        {
            var seen = new List<RPCInput>();
            StandInBackend.Handler = (task, request) =>
            {
                RPCInput input = RPCInput.Parser.ParseFrom(request);
                lock (seen) seen.Add(input);
                IMessage rsp = answer(input);
                return rsp == null ? null : TaskAnswer.Ok(new RPCOutput { Rsp = rsp.ToByteString() }.ToByteArray());
            };
            return seen;
        }

        /// <summary>
        /// Each id becomes a room named "r"+id, with Online equal to id and Id2 equal to id+100,
        /// except room 1, whose Id2 is 0; Rooms(false, 1, 11) gives Id2 values 0 and 111, and the
        /// hall test expects RoomID2 values 1 and 111, so a zero second id shows as the room's own
        /// id.
        /// </summary>
        static BarListV2Res Rooms(bool sortIcon, params long[] ids)
        {
            var res = new BarListV2Res { SortIcon = sortIcon, NameIsVisible = true };
            res.Bars.Add(ids.Select(id => new IndexEntry { Id = id, Name = "r" + id, Id2 = id == 1 ? 0 : id + 100, Online = (uint)id }));
            return res;
        }

        /// <summary>
        /// Home has two data-source mods (radio, banner) and three list mods with indexes 1 to 3
        /// and weights 1, 5 and 9; four tabs are sent, with ranking marked selected.
        /// </summary>
        static NavigationBarV2Res Tabs()
        {
            var res = new NavigationBarV2Res();
            var home = new NavigationTab { Name = "home", Index = 10 };
            home.Mods.Add(new NavigationMod { Name = "radio", Index = 9, DataSourceAttribute = "broadcast_friend" });
            home.Mods.Add(new NavigationMod { Name = "banner", Index = 8, DataSourceAttribute = "banner" });
            home.Mods.Add(new NavigationMod { Name = "light", Index = 1, ExpandWeight = 1 });
            home.Mods.Add(new NavigationMod { Name = "heavy", Index = 2, ExpandWeight = 5 });
            home.Mods.Add(new NavigationMod { Name = "empty", Index = 3, ExpandWeight = 9 });
            res.Tabs.Add(home);
            res.Tabs.Add(new NavigationTab { Name = "ranking", Index = 20, IsSelected = true });
            res.Tabs.Add(new NavigationTab { Name = "gangup", Index = 30 });
            res.Tabs.Add(new NavigationTab { Name = "fourth", Index = 40 });
            return res;
        }

        /// <summary>
        /// Only the navigation bar and the room lists are answered; every other function gets null,
        /// so it fails as a network error.
        /// </summary>
        static IMessage Hall(RPCInput input, Func<BarListV2Req, BarListV2Res> lists)
        {
            switch (input.Func)
            {
                case "NavigationBarV2": return Tabs();
                case "BarListV2": return lists(BarListV2Req.Parser.ParseFrom(input.Req));
                default: return null;
            }
        }

        /// <summary>
        /// Awaits the navigation bar, so the session is already filled when the test reads it.
        /// </summary>
        static async Task<HallService> LoadHall(Func<BarListV2Req, BarListV2Res> lists)
        {
            Serve(input => Hall(input, lists));
            var hall = (HallService)SC.Get<IHallService>();
            await hall.GetNavigationBar();
            return hall;
        }

        [Fact]
        public async Task HallTabs_LoadIntoTheSession_HeaviestFilledCategoryExpands()
        {
            // Mod 3 ("empty") gets no rooms; mod n gets rooms n and n+10, so mod 1 gives rooms 1
            // and 11 and mod 2 gives rooms 2 and 12.
            HallService hall = await LoadHall(req => req.ModIndex == 3 ? Rooms(false) : Rooms(false, req.ModIndex, req.ModIndex + 10));
            var session = hall.getRoomSession();

            // Four tabs were sent; the test expects only the first three to be listed.
            Assert.Equal(new[] { "home", "ranking", "gangup" }, session.getHallTabItem().Select(t => t.TabName));
            var home = session.getHallHomeTreeItem();
            Assert.Equal(new[] { "light", "heavy", "empty" }, home.Select(t => t.TreeItemName));
            Assert.Equal(new[] { 1, 2, 3 }, session.getHallTabItem()[0].TreeListIndex);
            // "empty" has the largest weight, 9, but no rooms, so "heavy", with weight 5, is the
            // one expected to expand.
            Assert.Equal(new[] { false, true, false }, home.Select(t => t.Expand));
            Assert.Equal(new long[] { 1, 11 }, home[0].HallRoomItemList.Select(r => r.RoomID));
            Assert.Equal(new long[] { 1, 111 }, home[0].HallRoomItemList.Select(r => r.RoomID2));

            var radio = session.getHallShowRadio();
            Assert.True(radio.HomeRadioShow);
            // 8 is the banner mod's Index; SelectedTabItem 1 is the position of ranking, the tab
            // marked IsSelected.
            Assert.Equal(8, radio.BannerIndex1);
            Assert.Equal(1, radio.SelectedTabItem);
            Assert.False(radio.RadioFriendShow);
        }

        [Fact]
        public async Task HallTabs_LoadsThatAllFail_ReloadOnRelogin()
        {
            var failed = Serve(input => null);
            var hall = (HallService)SC.Get<IHallService>();
            hall.GetNavigationBar_ex();
            // Until polls until four requests have failed, which is the count this load is
            // expected to send when every call fails.
            await RoomModuleTests.Until(() => failed.Count == 4);

            Serve(input => Hall(input, req => Rooms(false, req.ModIndex)));
            // onReLogin is called on each poll, because a reload runs in the background and may
            // need more than one try.
            await RoomModuleTests.Until(() =>
            {
                hall.onReLogin();
                return hall.getRoomSession().getHallTabItem().Count == 3;
            });
        }

        [Fact]
        public async Task HallRefresh_FollowsServerOrderInPlace_DropsGoneRooms_BadgesTopThree()
        {
            // Every list mod gets rooms 1 to 4; room3 is kept so the test can check that the same
            // object is moved, not recreated.
            HallService hall = await LoadHall(req => Rooms(false, 1, 2, 3, 4));
            var list = hall.getRoomSession().getHallHomeTreeItem()[0].HallRoomItemList;
            var room3 = list[2];

            // The refresh answer reorders the rooms to 3, 5, 1, 2 with SortIcon set: room 4 is
            // gone and room 5 is new.
            Serve(input => Hall(input, req => Rooms(true, 3, 5, 1, 2)));
            await SC.Get<IHallService>().RefreshList(0);

            Assert.Equal(new long[] { 3, 5, 1, 2 }, list.Select(r => r.RoomID));
            Assert.Same(room3, list[0]);
            // With SortIcon set, the first three positions get the tag1 to tag3 badges and the
            // fourth gets none.
            Assert.EndsWith("tag1.png", list[0].Ranking_image);
            Assert.EndsWith("tag3.png", list[2].Ranking_image);
            Assert.Equal("", list[3].Ranking_image);
            Assert.NotEqual("", list[0].Crown_image);
            Assert.Equal("", list[1].Crown_image);

            // a refresh past the loaded tabs is ignored
            await SC.Get<IHallService>().RefreshList(5);
            Assert.Equal(4, list.Count);
        }

        [Fact]
        public async Task Search_FillsTheSearchList_FailureLeavesItEmpty()
        {
            // Any call gets the same two players; player 7 has Id2 0 and is expected with RoomID2
            // 7, so a zero second id falls back to the id.
            var seen = Serve(input =>
            {
                var res = new SearchPlayersRes();
                res.List.Add(new SearchPlayerEntry { Id = 7, Id2 = 0, Nickname = "seven" });
                res.List.Add(new SearchPlayerEntry { Id = 8, Id2 = 88, Nickname = "eight" });
                return res;
            });
            IHallService hall = SC.Get<IHallService>();
            await hall.GetSearchPlayers("se");

            var req = SearchPlayersReq.Parser.ParseFrom(seen.Single().Req);
            // The first search page is asked for, with 20 players per page.
            Assert.Equal(("SearchPlayers", "se", 1, 20), (seen[0].Func, req.KeyWord, req.Page, req.PageSize));
            var found = hall.getRoomSession().getHallSearchList();
            Assert.Equal(new[] { "seven", "eight" }, found.Select(r => r.Name));
            Assert.Equal(new long[] { 7, 88 }, found.Select(r => r.RoomID2));
            Assert.Equal("se", hall.getRoomSession().getSearchID());

            // pushed results join the list only for the current keyword
            Protocol.PushMessageRegister.Init();
            foreach (var (key, id) in new[] { ("old", 5L), ("se", 9L) })
            {
                var more = new SearchPlayers { KeyWord = key };
                more.List.Add(new SearchPlayerEntry { Id = id, Nickname = "p" + id });
                StandInBackend.Push(0, new ServerPush { CmdId = 500013, Body = more.ToByteString() }.ToByteArray());
            }
            // Waits up to 100 × 20 ms = 2 s for the pushed entry to arrive.
            for (int i = 0; i < 100 && found.Count < 3; i++) await Task.Delay(20);
            Assert.Equal(new long[] { 7, 8, 9 }, found.Select(r => r.RoomID));

            // A failed search for a new keyword is expected to leave the list empty rather than
            // keep the old results.
            Serve(input => null);
            await hall.GetSearchPlayers("other");
            Assert.Empty(hall.getRoomSession().getHallSearchList());
        }

        /// <summary>
        /// infoType 2 makes the entry a gift sent by the player; pos 1 marks the entry that the
        /// hall feed skips below.
        /// </summary>
        static BroadcastMakeFriend Feed(long id, int infoType = 0, int pos = 0)
        {
            return new BroadcastMakeFriend { PlayerId = id, Name = "p" + id, InfoType = infoType, Pos = pos, Gift = infoType == 2 ? new GiveGift { SendId = id } : null };
        }

        [Fact]
        public async Task RadioFriend_FeedNewestFirst_HallFeedSkipsPinnedAndGifts()
        {
            Serve(input =>
            {
                var res = new GetBFInfoRes();
                // The feed holds 1, gift entry 2, 3 and entry 4 with pos 1; every other function
                // gets the world gift answer, with top sender 99 and one gift from 50.
                res.List.Add(new[] { Feed(1), Feed(2, infoType: 2), Feed(3), Feed(4, pos: 1) });
                if (input.Func == "GetBFInfo") return res;
                var gifts = new GetWorldGiftRes { Top = new GiveGift { SendId = 99 } };
                gifts.GiftInfo.Add(new GiveGift { SendId = 50 });
                return gifts;
            });
            IRadioFriendService radio = SC.Get<IRadioFriendService>();
            var session = radio.getRadiofriendSession();

            await radio.StartRadioFriend();
            // Newest first, so 4, 3, 1; entry 2, a gift, is left out of the friend list and
            // appears in the gift list after the world gift from 50.
            Assert.Equal(new long[] { 4, 3, 1 }, session.getRadioFriendList().Select(f => f.Player_id));
            Assert.Equal(new long[] { 50, 2 }, session.getRadioGiftList().Select(g => g.Send_id));
            Assert.Equal(99, session.getRadioGiftChampion().Send_id);
            Assert.True(session.isRadioNew().IsNew);

            await radio.getRadioFriendList();
            // The hall feed also drops entry 4, the one with pos 1.
            Assert.Equal(new long[] { 3, 1 }, session.getHallRadioFriendList().Select(f => f.Player_id));
        }

        [Fact]
        public async Task RadioFriend_MyGifts_DayListGroupsByDate_GoldListPairsEachGift()
        {
            // Seconds from the epoch to noon local time on one day, so day1 and day1+60 share a
            // local date and day1+86400 falls on the next.
            long day1 = (long)(new DateTime(2026, 3, 1, 12, 0, 0, DateTimeKind.Local) - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Local)).TotalSeconds;
            Serve(input =>
            {
                var req = GetWorldGiftReq.Parser.ParseFrom(input.Req);
                var res = new GetWorldGiftRes();
                // Only op type 1 gets gifts; any other op type gets an empty list.
                if (req.OpType == 1)
                    res.GiftInfo.Add(new[] { new GiveGift { SendId = 1, CreateTime = day1 }, new GiveGift { SendId = 2, CreateTime = day1 + 60 }, new GiveGift { SendId = 3, CreateTime = day1 + 86400 } });
                return res;
            });
            IRadioFriendService radio = SC.Get<IRadioFriendService>();
            var session = radio.getRadiofriendSession();

            await radio.getMyGiftList();
            // Three gifts give five rows: each date opens with a type 2 row that carries its first
            // gift's sender, followed by one type 1 row per gift, so the rows are (2,1) (1,1)
            // (1,2) for the first date and (2,3) (1,3) for the next.
            Assert.Equal(new[] { 2, 1, 1, 2, 1 }, session.getMyGiftDayList().Select(g => g.Type));
            Assert.Equal(new long[] { 1, 1, 2, 3, 3 }, session.getMyGiftDayList().Select(g => g.Send_id));
            Assert.Empty(session.getMyGiftGoldList());
            Assert.False(session.isRadioNew().GiftDayShow);
            Assert.True(session.isRadioNew().GiftGoldShow);
        }

        [Fact]
        public async Task LuckyDraw_LaunchRightStartSignUpAndResult()
        {
            var seen = Serve(input =>
            {
                switch (input.Func)
                {
                    // IsAuth true is what makes GetLuckyDrawStageAsync return true; a start gets
                    // an empty answer, which is a success.
                    case "LuckyDrawStage": return new LuckyDrawStageRes { IsAuth = true };
                    case "LuckyDrawStart": return new LuckyDrawStageRes();
                    case "LuckyDrawMakeResult": return new LuckyDrawMakeResultRes();
                    default: return null;
                }
            });
            Assert.True(await LuckyDrawModule.GetLuckyDrawStageAsync());

            ILuckyDrawService draw = SC.Get<ILuckyDrawService>();
            // A successful start is expected to return null, and the option is expected in the
            // request sent.
            Assert.Null(await draw.StartLuckyDrawAsync(LuckyDrawType.LdtSignUp, new List<SettingOption> { new SettingOption { Type = SettingOptionType.SotWealthLevel, Value = "3" } }));
            var start = LuckyDrawStartReq.Parser.ParseFrom(seen.Last().Req);
            Assert.Equal(LuckyDrawType.LdtSignUp, start.Type);
            Assert.Equal("3", start.Options.Single().Value);

            // Sign-up is not answered, so it fails as a network error.
            Assert.Equal(ErrorType.ERROR_NETWORK, (await draw.LuckyDrawSignUpAsync()).ErrorType);
            Assert.NotNull(await draw.GetLuckyDrawResultAsync());

            // With every call failing, the stage check is expected to give false and the result
            // null.
            Serve(input => null);
            Assert.False(await LuckyDrawModule.GetLuckyDrawStageAsync());
            Assert.Null(await draw.GetLuckyDrawResultAsync());
        }
    }
}
