using System;
using System.Linq;
using System.Threading.Tasks;
using DrateZo.Pages.EggModule;
using LibCore;
using LibCore.Service;
using Pb;
using ServiceApi.Room;
using Xunit;
using static DrateZo.Tests.RoomModuleTests;

namespace DrateZo.Tests
{
    /// <summary>
    /// The room side panel's jobs on the services the modules start (of RoomModule.OnStart, the
    /// part that needs no window: StartServices), on the room tests' start and stand-in backend,
    /// which answers each request by its function name (the bag comes back empty).
    /// </summary>
    public class RoomPanelTests : IDisposable
    {
        readonly RoomModuleTests start = new RoomModuleTests();

        public RoomPanelTests()
        {
            new Pages.BagModule.BagModule().OnStart();
            Pages.RoomModule.RoomModule.StartServices();
        }

        public void Dispose() => start.Dispose();

        static Task Enter() => RoomModuleTests.Enter(Room(RoomPattern.RpStandard, Owner, Me));

        /// <summary>
        /// The hammer shop: the store list comes with the room join, and the purchase reaches the
        /// room chat.
        /// </summary>
        [Fact]
        public async Task BuyHammers_BuysFromTheStoreAndPostsTheResult()
        {
            Answers["GetStoreConf"] = _ => new GetStoreConfRes { Store = { new Store { Id = 7, Price = 10 } } };
            BuyReq sent = null;
            Answers["Buy"] = input => { sent = BuyReq.Parser.ParseFrom(input.Req); return new BuyRes { Num = sent.Num, Gold = sent.Num * 10 }; };
            await Enter();
            await Until(() => Requests.Any(r => r.Func == "GetStoreConf"));
            await Until(() => SC.Get<ServiceApi.Egg.IEggService>().GetHammerPrice() == 10);

            var shop = new BuyHammerViewModel();
            shop.HammerCount = "3";
            shop.BuyHammer();

            await Until(() => Talked(m => m.Content == "成功购买了 3 个锤子，花费 30 金币"));
            Assert.Equal(7, sent.Id);
        }

        /// <summary>
        /// With an empty bag nothing asks for the gift service: the room module has started it, so
        /// its room join loads the gift config and the room gifts, and its pushes are taken. (The
        /// animation manager's part is not run here: GiftAnimation holds a WPF Visibility.)
        /// </summary>
        [Fact]
        public async Task GiftService_TakesTheRoomJoinAndItsPushesWithAnEmptyBag()
        {
            Answers["GetGiftConfig"] = _ => new GiftConfigRes { Gifts = { new GiftConfigItem { GiftId = 12, Name = "rose" } } };
            await Enter();

            var gifts = SC.Get<ServiceApi.Gift.IGiftService>().GetGiftSession().GetGiftInfo();
            await Until(() => gifts.GetGift(12) != null);
            await Until(() => Requests.Any(r => r.Func == "GetRoomGift"));

            Push((int)HungrySharkCmd.ONLINE_FLOWER_PUSH, new OnlineFlower { CurrCount = 3, MaxCount = 5 });
            await Until(() => gifts.GetOnlineFlower()?.CurrCount == 3);
        }

        /// <summary>
        /// Opening the egg window fetches the auto-crack interval from the server and leaves its
        /// egg image for the room panel, which reads it back when the window closes.
        /// </summary>
        [Fact]
        public async Task EggWindow_TakesTheAutoCrackIntervalFromTheServer()
        {
            Answers["GetCrackTime"] = _ => new GetCrackTimeRes { Time = 5 };
            EggData.Instance.LoadConfig();

            new CrackEggViewModel();

            await Until(() => SC.Get<ServiceApi.Egg.IEggService>().GetSpanTime() == 5);
            Assert.EndsWith("/Resources/CrackEgg/egg.xml", SC.Get<ServiceApi.Egg.IEggService>().GetEggImg());
        }

        /// <summary>
        /// Closed with Auto on, the egg window cracks on: each result brings the next crack after
        /// the server's interval, the results that come after it closed too.
        /// </summary>
        [Fact]
        public async Task AutoCrack_GoesOnAfterTheEggWindowCloses()
        {
            Answers["GetStoreConf"] = _ => new GetStoreConfRes { Store = { new Store { Id = 7, Price = 10 } } };
            Answers["GetBag"] = _ => new AssetsBagRes { Items = { new BagItem { GiftId = 305, Amount = 9 } } };
            Answers["GetCrackTime"] = _ => new GetCrackTimeRes { Time = 1 };
            Answers["CrackEgg"] = _ => { Push(EggRecordPush, EggRecord(Me, RoomId, 1, "")); return new CrackEggRes(); };
            await Enter();
            ((IXService)SC.Get<ServiceApi.Bag.IBagService>()).onLogin();
            await Until(() => SC.Get<ServiceApi.Egg.IEggService>().GetHammerPrice() == 10 && SC.Get<ServiceApi.Bag.IBagService>().GetBagNum(305) == 9);
            // Not shown here, the window is in no window manager (that one builds WPF windows).
            var egg = new CrackEggViewModel { WindowSymbol = null };
            await Until(() => SC.Get<ServiceApi.Egg.IEggService>().GetSpanTime() == 1);
            try
            {
                egg.IsAutoCrackEgg = true;
                egg.CrackEgg();
                egg.CloseWindow();

                await Until(() => Requests.Count(r => r.Func == "CrackEgg") >= 3);
            }
            finally
            {
                egg.IsAutoCrackEgg = false;
            }
        }

        /// <summary>The gift board's detail window lists the gifts received and given, page by page.</summary>
        [Fact]
        public async Task GiftDetail_ListsTheGiftBills()
        {
            Answers["BillDetail"] = input =>
            {
                var req = BillDetailReq.Parser.ParseFrom(input.Req);
                var res = new BillDetailRes { Type = req.Type, Page = req.Page };
                if (req.Page == 1)
                {
                    res.Data.Add(new BillInfo { FansId = Owner, FansName = "owner", GiftId = 12, GiftNum = 2, Gold = 10 });
                }
                return res;
            };

            var detail = new Pages.GiftModule.GiftDetailViewModel();

            await Until(() => detail.GiftInDetail.Count == 1 && detail.GiftOutDetail.Count == 1);
            Assert.Equal(("收到", "+10", "owner"), (detail.GiftInDetail[0].StrType, detail.GiftInDetail[0].StrGold, detail.GiftInDetail[0].Fans_name));
            Assert.Equal(("赠送", "-10"), (detail.GiftOutDetail[0].StrType, detail.GiftOutDetail[0].StrGold));
            Assert.False(detail.GiftDetailInfo.GiftInShow);
        }

        [Fact]
        public async Task SeatEffectPush_UpdatesTheChairs()
        {
            await Enter();

            Push((int)CmdID.BC_ROOM_EFFECT, new BcRoomEffect { PlayerId = Me, Effect = { new Effect { Id = 3, Flag = 1 } } });

            ServiceApi.Room.Bean.ScenePlayer Seated() => Session.GetChairsInfo().getChairBeans()[1].Chair.Player;
            await Until(() => Seated().Effects?.Count == 1);
            Assert.Equal(3, Seated().Effects[0].Id);
        }

        /// <summary>
        /// At login (its part of the service center's onLogin, which the login's player query calls)
        /// the bag module's service queries the bag, and the gift board's count of a room gift
        /// follows it.
        /// </summary>
        [Fact]
        public async Task BagQueryAtLogin_UpdatesTheGiftBagCounts()
        {
            Answers["GetGiftConfig"] = _ => new GiftConfigRes { Gifts = { new GiftConfigItem { GiftId = 12, Name = "rose" } } };
            await Enter();
            var gifts = SC.Get<ServiceApi.Gift.IGiftService>().GetGiftSession().GetGiftInfo();
            await Until(() => gifts.GetGift(12) != null);

            Answers["GetBag"] = _ => new AssetsBagRes { Items = { new BagItem { GiftId = 12, Amount = 4 } } };
            ((IXService)SC.Get<ServiceApi.Bag.IBagService>()).onLogin();

            await Until(() => gifts.GetRoomGifts().SingleOrDefault(g => g.GiftId == 12)?.BagNum == 4);

            // The next login's bag replaces it: a gift that has run out counts none.
            Answers["GetBag"] = _ => new AssetsBagRes();
            ((IXService)SC.Get<ServiceApi.Bag.IBagService>()).onLogin();
            await Until(() => gifts.GetRoomGifts().Single(g => g.GiftId == 12).BagNum == 0);
        }
    }
}
