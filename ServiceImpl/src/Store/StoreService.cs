/*
 * Keeps the store configuration in memory as a dictionary keyed by store id. It is refreshed on
 * login and again on every JoinRoomSuccessEvent. onStart subscribes to EventBus and to two
 * purchase push commands, and onStop removes the same three registrations. Purchases and reward
 * claims go to the server and report back through StoreEvent messages on EventBus.
 */
using Log;
using LibCore;
using LibCore.Service;
using LibCore.Network;
using Protocol.Api.UserStatus;
using Pb;
using System.Collections.Generic;
using Google.Protobuf;
using Protocol;
using System.Linq;
using ServiceApi.Store;
using ServiceApi.Room;

namespace ServiceImpl.Store
{
    public class StoreService : AbsXService, IStoreService, IMarsPushObserver, Stylet.IHandle<RoomEvent.JoinRoomSuccessEvent>
    {
        /// <summary>
        /// Read by GetGoodsData, which returns null for an id that is not cached.
        /// </summary>
        private Dictionary<int, Pb.Store> Stores = new Dictionary<int, Pb.Store>();

        public override void onStart()
        {
            EventBus.Subscribe(this);
            MarsPushMgr.AddObserver((int)HungrySharkCmd.BUY_GIFT_NOTICE, this);
            MarsPushMgr.AddObserver((int)HungrySharkCmd.BUY_GIFT_REWARD_NOTICE, this);
        }

        public override void onStop()
        {
            EventBus.UnSubscribe(this);
            MarsPushMgr.DelObserver((int)HungrySharkCmd.BUY_GIFT_NOTICE, this);
            MarsPushMgr.DelObserver((int)HungrySharkCmd.BUY_GIFT_REWARD_NOTICE, this);
        }

        public override void onLogin()
        {
            QueryStoreData();
        }

        public void Handle(RoomEvent.JoinRoomSuccessEvent message)
        {
            QueryStoreData();
        }

        public void OnPush(int cmdID, IMessage message, IDictionary<string, string> opt)
        {
            switch (cmdID)
            {
                case (int)HungrySharkCmd.BUY_GIFT_NOTICE:
                    BuyGiftNotice buyGiftNotice = (BuyGiftNotice)message;
                    BuyGiftNotice(buyGiftNotice);
                    break;
                case (int)HungrySharkCmd.BUY_GIFT_REWARD_NOTICE:
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// The method is async void, so the outcome reaches callers only through BugGoodsEvent.
        /// That event carries true and a fixed message on success, or false and the server's error
        /// text on failure.
        /// </summary>
        public async void BuyGoods(int storeId, int num)
        {
            Pb.BuyReq buyReq = new Pb.BuyReq()
            {
                Id = storeId,
                Num = num
            };

            NetworkResult<BuyRes> networkResult = await new Buy(buyReq).Execute<BuyRes>();

            if (networkResult.IsSuccess)
            {
                EventBus.Publish(new StoreEvent.BugGoodsEvent(true, "购买成功"));
            }
            else
            {
                EventBus.Publish(new StoreEvent.BugGoodsEvent(false, networkResult.Error.ErrorMsg));
            }

        }

        public Pb.Store GetGoodsData(int storeId)
        {
            if (Stores.ContainsKey(storeId))
            {
                return Stores[storeId];
            } else
            {
                return null;
            }

        }


        public async void QueryStoreData()
        {
            NetworkResult<GetStoreConfRes> networkResult = await new GetStoreConf(new GetStoreConfReq()).Execute<GetStoreConfRes>();
            if (networkResult.IsSuccess)
            {
                // A null or empty list keeps the previous cache instead of emptying it.
                // InitHammerInfo still runs on any successful reply.
                if (networkResult.Response.Store != null && networkResult.Response.Store.Count > 0)
                {
                    SaveStores(networkResult.Response.Store.ToList());
                }

                SC.Get<ServiceApi.Egg.IEggService>().InitHammerInfo();
            }
        }

        public async System.Threading.Tasks.Task<NetworkError> ReceiveGift(string rewardFlag)
        {
            RewardBuyReq req = new RewardBuyReq()
            {
                RewardFlag = rewardFlag
            };

            // The reward is published only on success; the error is returned on both paths.
            NetworkResult<RewardBuyRes> networkResult = await new RewardBuy(req).Execute<RewardBuyRes>();

            if (networkResult.IsSuccess)
            {
                EventBus.Publish(new StoreEvent.RewardBuyEvent(networkResult.Response.Reward));
            }
            return networkResult.Error;
        }

        private void SaveStores(List<Pb.Store> stores)
        {
            // The cache is cleared before refilling. If two stores share an Id, Add throws
            // ArgumentException and the cache holds only the items before the duplicate.
            Stores.Clear();
            foreach (Pb.Store store in stores)
            {
                Stores.Add(store.Id, store);
            }
        }

        private void BuyGiftNotice(BuyGiftNotice buyGiftNotice)
        {
        }


    }
}
