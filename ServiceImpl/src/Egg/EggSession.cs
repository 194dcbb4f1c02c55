/*
 * Holds client-side crack-egg state: hammer count and price, egg progress and status, the
 * auto-crack flag, and today's and yesterday's rank lists exposed through getter methods. The
 * constructor resets status and lists to defaults. InitHammerInfo fills the hammer fields from the
 * store and bag services, so it has to run once those services can be reached through SC.
 */
using ServiceApi.Egg;
using Pb;
using LibCore.Service;
using ServiceApi.Gift;
using ServiceApi.Bag;
using ServiceApi.Store;
using LibCore;
using ServiceApi.Utils;

namespace ServiceImpl.Egg
{
    public class EggSession : IEggSession
    {
        /// <summary>
        /// HAMMER_GIFT_ID is the bag item counted as hammers; HAMMER_STORE_ID is the store goods
        /// entry read for the hammer price.
        /// </summary>
        public const int HAMMER_GIFT_ID = 305;
        public const int HAMMER_STORE_ID = 7;
        public AsyncObservableCollection<CrackEggRankListItem> TodayCrackEggRankItemList = new AsyncObservableCollection<CrackEggRankListItem>();
        public AsyncObservableCollection<CrackEggRankListItem> YesterdayCrackEggRankItemList = new AsyncObservableCollection<CrackEggRankListItem>();
        public EggSession()
        {
            // Reset runs here so a new session starts as a normal egg, with SpanTime 2, auto-crack
            // off and both rank lists empty.
            Reset();
        }

        public long HammerNum { get; set; }    // 锤子数量
        public long HammerPrice { get; set; }  // 锤子价格
        public long CurNum { get; set; }       // 砸蛋当前数量
        public long MaxNum { get; set; }       // 砸蛋最大数量
        public long TimeOut { get; set; }      // 砸蛋换班时间
        public int SpanTime { get; set; }
        public int HammerStoreId { get; set; }      // 商店锤子id

        public EggStatus Status { get; set; }      // 蛋的状态
        public string EggImg { get; set; }         // 砸蛋的时候URL

        public bool IsAutoCrackEgg { get; set; }     // 是否自动连续砸蛋

        public AsyncObservableCollection<CrackEggRankListItem> getTodayCrackEggRankItemList()
        {
            return TodayCrackEggRankItemList;
        }

        public AsyncObservableCollection<CrackEggRankListItem> getYesterdayCrackEggRankItemList()
        {
            return YesterdayCrackEggRankItemList;
        }

        private void Reset()
        {
            Status = EggStatus.NormalEgg;
            EggImg = null;
            SpanTime = 2;
            IsAutoCrackEgg = false;
            TodayCrackEggRankItemList.Clear();
            YesterdayCrackEggRankItemList.Clear();
        }

        /// <summary>
        /// All hammer fields are set in the same branch, so when the store has no goods for id 7
        /// nothing is updated, HammerNum included, and earlier values remain.
        /// </summary>
        public void InitHammerInfo()
        {
            var storeItem = SC.Get<IStoreService>().GetGoodsData(HAMMER_STORE_ID);
            if (storeItem != null)
            {
                // HammerStoreId comes from the returned goods rather than from the lookup
                // constant.
                HammerStoreId = storeItem.Id;
                HammerPrice = storeItem.Price;
                HammerNum = SC.Get<IBagService>().GetBagNum(HAMMER_GIFT_ID);
            }
            else
            {
                Log.L.debug("初始化锤子相关数据失败，获取store数据为NULL");
            }
        }
    }
}
