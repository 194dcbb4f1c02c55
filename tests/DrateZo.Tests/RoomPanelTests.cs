using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading.Tasks;
using DrateZo.Pages.EggModule;
using Google.Protobuf;
using LibCore;
using LibCore.Network;
using LibCore.Service;
using mars;
using Pb;
using ServiceApi.Room;
using ServiceApi.User;
using Xunit;

namespace DrateZo.Tests
{
    /// <summary>
    /// The room side panel's jobs on the services the modules start (of RoomModule.OnStart, the
    /// part that needs no window: StartServices), with a stand-in backend that answers each
    /// request by its function name (the bag comes back empty).
    /// </summary>
    public class RoomPanelTests : IDisposable
    {
        const long Me = 1001, Owner = 2002, RoomId = 88;

        static readonly ConcurrentDictionary<string, Func<RPCInput, IMessage>> Answers = new ConcurrentDictionary<string, Func<RPCInput, IMessage>>();
        static readonly ConcurrentQueue<RPCInput> Requests = new ConcurrentQueue<RPCInput>();

        public RoomPanelTests()
        {
            CoreValue.Instance.EventAggregator = new Stylet.EventAggregator();
            TestSetup.StartServices();
            SC.Get<IUserService>().getUserSession().GetMasterProfile().Id = Me;
            Answers.Clear();
            Answers["GetFlowerInfo"] = _ => new FlowerInfoRes { Info = new OnlineFlower() };
            while (Requests.TryDequeue(out _)) { }
            StandInBackend.Handler = (task, bytes) =>
            {
                var input = RPCInput.Parser.ParseFrom(bytes);
                Requests.Enqueue(input);
                var answer = Answers.TryGetValue(input.Func, out var make) ? make(input) : null;
                return TaskAnswer.Ok(new RPCOutput { Rsp = answer?.ToByteString() ?? ByteString.Empty }.ToByteArray());
            };
            new Pages.AppModule.AppModule().OnStart();
            new Pages.BagModule.BagModule().OnStart();
            Pages.RoomModule.RoomModule.StartServices();
        }

        public void Dispose()
        {
            SC.Get<IRoomService>().GetRoomBaseMgr().leaveRoom();
            StandInBackend.Handler = null;
        }

        static async Task Enter()
        {
            var room = new EnterRoomRes { RoomId = RoomId, Name = "room", Pattern = RoomPattern.RpStandard, Master = new ScenePlayer { Id = Owner, Name = "owner" } };
            for (int i = 0; i < 9; i++)
            {
                long id = i == 0 ? Owner : i == 1 ? Me : 0;
                room.Chairs.Add(new Chair { Id = i, Player = id == 0 ? null : new ScenePlayer { Id = id, Name = "p" + id } });
            }
            Answers["EnterRoom"] = _ => room;
            Assert.Null(await ((Pages.RoomModule.RoomModuleService)SC.Get<IRoomModuleService>()).EnterRoomAsync(RoomId, 0, "", RoomConstant.DEFAULT_FOLLOW_TYPE));
        }

        static void Push(int cmdId, IMessage body)
        {
            var push = new ServerPush { CmdId = cmdId, Body = body.ToByteString() };
            push.Opt.Add("roomid", RoomId.ToString());
            StandInBackend.Push(0, push.ToByteArray());
        }

        static async Task Until(Func<bool> done)
        {
            for (int i = 0; i < 100 && !done(); i++)
            {
                await Task.Delay(50);
            }
            Assert.True(done());
        }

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

            await Until(() => SC.Get<IRoomService>().GetRoomSession().GetTalkInfo().GetTalkMessages().Any(m => m.Content == "成功购买了 3 个锤子，花费 30 金币"));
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

        /// <summary>Opening the egg window fetches the auto-crack interval from the server.</summary>
        [Fact]
        public async Task EggWindow_TakesTheAutoCrackIntervalFromTheServer()
        {
            Answers["GetCrackTime"] = _ => new GetCrackTimeRes { Time = 5 };

            new CrackEggViewModel();

            await Until(() => SC.Get<ServiceApi.Egg.IEggService>().GetSpanTime() == 5);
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

            ServiceApi.Room.Bean.ScenePlayer Seated() => SC.Get<IRoomService>().GetRoomSession().GetChairsInfo().getChairBeans()[1].Chair.Player;
            await Until(() => Seated().Effects?.Count == 1);
            Assert.Equal(3, Seated().Effects[0].Id);
        }
    }
}
