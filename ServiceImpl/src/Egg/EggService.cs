/*
 * Wraps the egg-cracking server requests and keeps the client-side egg state in one EggSession.
 * onStart creates the push observer and the session, and every other method reads or writes that
 * session, so onStart must run first. Most request methods await a server call. On success they
 * either update the session or publish an event on EventBus, and they return the NetworkError. The
 * async void methods report only through events or through the session's rank lists.
 */
using Pb;
using Protocol.Api.UserStatus;
using Protocol.Api.OldApi;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using ServiceApi.Egg;
using static ServiceApi.Egg.EggEvent;
using LibCore.Service;
using LibCore.Network;
using LibCore;
using ServiceApi.Gift;
using ServiceApi.Store;
using ServiceApi.Utils;
using ServiceApi.Bag;

namespace ServiceImpl.Egg
{
    public class EggService : AbsXService, IEggService
    {
        private EggSession eggSession;

        public override void onStart()
        {
            // The instance is not kept here. Its constructor registers it for the egg push
            // operations, so pushes are handled from this point on.
            new EggPush();
            // Until this line runs, eggSession is null, so any getter or setter below throws a
            // NullReferenceException if it is called before onStart.
            eggSession = new EggSession();
        }

        public override void onStop()
        {
        }

        /// <summary>
        /// 获取EggSession
        /// </summary>
        public IEggSession GetEggSession()
        {
            return eggSession;
        }

        /// <summary>
        /// 砸蛋开关设置
        /// </summary>
        /// <param name="isOpenMsgToWorld">false关闭true打开</param>
        public async Task<NetworkError> CrackEggAsync(bool isOpenMsgToWorld)
        {
            // A failed request publishes a closed switch event with the server message, so
            // listeners fall back to closed.
            var result = await new CrackEgg(new CrackEggReq() { Open = isOpenMsgToWorld }).Execute<CrackEggRes>();
            if (!result.IsSuccess)
            {
                EventBus.Publish(new EggSwitchEvent(false, result.Error.ErrorMsg));
            }
            return result.Error;
        }

        /// <summary>
        /// 获取砸蛋子项（换班时间）
        /// </summary>
        public async Task<NetworkError> CrackEggShiftAsync() {
            var result = await new GetShift(new CrackEggShiftReq()).Execute<CrackEggShiftRes>();
            if (result.IsSuccess)
            {
                // Same seconds-to-milliseconds adjustment as the shift push, so both sources give
                // listeners the same unit.
                long timeout = result.Response.Shift.Timeout * 1000 - DateTime.Now.Millisecond;
                // The value is written back onto the response so EggShiftEvent carries
                // milliseconds. For example, 10 s at .400 gives 9600.
                result.Response.Shift.Timeout = timeout;
                EventBus.Publish(new EggShiftEvent(result.Response.Shift));
            }
            return result.Error;
        }

        /// <summary>
        /// 获取砸蛋（奖池）
        /// </summary>
        public async Task<NetworkError> CrackEggLuckAsync()
        {
            var result = await new GetLuck(new CrackEggLuckReq()).Execute<CrackEggLuckRes>();
            if (result.IsSuccess)
            {
                EventBus.Publish(new EggLuckPoolEvent(result.Response.Luck));
            }
            return result.Error;
        }

        /// <summary>
        /// 获取砸蛋排行榜
        /// </summary>
        public async void GetCrackEggRankAsync(int op_type)
        {
            // async void, so callers cannot await this or see its errors. The only output is the
            // refilled session list.
            var result = await new GetEggRankList(new GetEggRankListReq() { Type = op_type }).Execute<EggRankList>();
            if (result.IsSuccess)
            {
                // A type other than today or yesterday is still requested, but its response is
                // discarded.
                if (op_type == GetEggRankListReq.TYPE_TODAY)
                {
                    // The session is reached through the service locator rather than the
                    // eggSession field. paramsListResult clears the target list and refills it in
                    // server order.
                    paramsListResult(result.Response, SC.Get<IEggService>().GetEggSession().getTodayCrackEggRankItemList());
                }
                else if (op_type == GetEggRankListReq.TYPE_YESTERDAY)
                {
                    paramsListResult(result.Response, SC.Get<IEggService>().GetEggSession().getYesterdayCrackEggRankItemList());
                }
            }
        }

        /// <summary>
        /// 获取砸蛋时间限制
        /// </summary>
        public async Task<NetworkError> GetCrackTimeAsync()
        {
            var result = await new GetCrackTime(new GetCrackTimeReq()).Execute<GetCrackTimeRes>();
            if (result.IsSuccess)
            {
                // This replaces the default SpanTime of 2 set by EggSession.Reset. On failure, the
                // earlier value stays.
                SetTimeSpan(result.Response.Time);
            }
            return result.Error;
        }

        private void SetTimeSpan(int time)
        {
            eggSession.SpanTime = time;
        }

        public int GetSpanTime()
        {
            return eggSession.SpanTime;
        }

        /// <summary>
        /// 设置砸蛋子项
        /// </summary>
        private ObservableCollection<CrackEggRankListItem> paramsListResult(EggRankList result, ObservableCollection<CrackEggRankListItem> tagList)
        {
            // Clearing first makes each call replace the whole ranking, so an empty server list
            // leaves the list empty.
            tagList.Clear();
            foreach (var item in result.Rank)
            {
                CrackEggRankListItem tagItem = crackEggRankTranslate(item, new CrackEggRankListItem());
                tagList.Add(tagItem);
            }
            return tagList;
        }

        private CrackEggRankListItem crackEggRankTranslate(EggRank r, CrackEggRankListItem item)
        {
            item.Id = r.Id;
            item.Name = r.Name;
            item.Sex = r.Sex;
            item.Level = r.Level;
            item.ResTime = r.ResTime;
            item.GapVal = r.GapVal;
            item.GiftId = r.GiftId;
            item.GiftNum = r.GiftNum;
            item.Ranking = r.Ranking;
            // The icon goes through PathData.getHeadImgUrl with argument 4, as the gift bill rows
            // do.
            item.Icon = PathData.getHeadImgUrl(r.Icon, 4);
            return item;
        }

        public void InitHammerInfo()
        {
            // GetHammerPrice returns 0 until this has run with store data available.
            eggSession.InitHammerInfo();
        }

        public long GetHammerPrice()
        {
            return eggSession.HammerPrice;
        }

        public long GetHammerNum()
        {
            return eggSession.HammerNum;
        }

        public void SetHammerNum(long num)
        {
            eggSession.HammerNum = num;
        }

        public bool GetIsAutoCrackEgg()
        {
            return eggSession.IsAutoCrackEgg;
        }

        public void SetAutoCrackEgg(bool is_auto)
        {
            eggSession.IsAutoCrackEgg = is_auto;
        }

        public EggStatus GetEggStatus()
        {
            return eggSession.Status;
        }

        public void SetEggStatus(EggStatus eggStatus)
        {
            eggSession.Status = eggStatus;
        }

        public void SetEggImg(string img)
        {
            eggSession.EggImg = img;
        }

        public string GetEggImg()
        {
            return eggSession.EggImg;
        }


        /// <summary>
        /// async void: the outcome reaches callers only through EggBuyHammerEvent. HammerNum is not
        /// changed here, so listeners must update it.
        /// </summary>
        public async void BuyHammerAsync(long num)
        {
            // The lookup uses the store id, not the hammer's gift id, because buying goes by the
            // store goods.
            var storeItem = SC.Get<IStoreService>().GetGoodsData(EggSession.HAMMER_STORE_ID);
            if (storeItem == null)
            {
                Log.L.debug("购买锤子失败，获取store数据为NULL");

                var errRes = new BuyRes();
                // Gold in the failure event is computed locally. For example, 3 hammers at price
                // 100 gives 300, and with no store data loaded yet the price is 0, so Gold is 0.
                errRes.Gold = num * eggSession.HammerPrice;
                // num is cast to int, so counts above int.MaxValue wrap.
                errRes.Num = (int)num;
                EventBus.Publish(new EggBuyHammerEvent(false, "购买失败", errRes));
                return;
            }
            // The request sends the store item's own Id and the count cast to int, with the same
            // wrap as the failure event.
            var result = await new Buy(new BuyReq()
            {
                Id = storeItem.Id,
                Num = (int)num,
            }).Execute<BuyRes>();
            if (result.IsSuccess)
            {
                EventBus.Publish(new EggBuyHammerEvent(true, "购买成功", result.Response));
            }
            else
            {
                // On failure result.Response may carry no data; listeners should rely on the
                // success flag.
                EventBus.Publish(new EggBuyHammerEvent(false, result.Error.ErrorMsg, result.Response));
            }
        }
    }
}
