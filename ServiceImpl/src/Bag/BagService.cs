/*
 * Keeps an in-memory cache of the player's bag items, keyed by gift id, and lets the gift service
 * show matching counts. The cache is filled by a full query on login and patched by room push
 * messages, which are registered in onStart and removed in onStop. QueryBag replaces the whole
 * cache from the server reply, while OnPush merges pushed items through UpdateBag. Every gift id
 * whose entry changes is passed to the gift info's UpdateBagNum so counts can be refreshed.
 * Readers use GetBagNum and GetBagItem, which return 0 or null for ids that are not cached.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Google.Protobuf;

using LibCore;
using LibCore.Network;
using LibCore.Service;

using Protocol;
using Protocol.Api.UserStatus;
using ServiceApi.Gift;
using ServiceApi.User;
using Pb;

namespace ServiceImpl.Bag
{
    /// <summary>
    /// 背包服务类。
    /// </summary>
    public class BagService : AbsXService, ServiceApi.Bag.IBagService, IXService,
        IMarsPushObserver
    {
        /// <summary>
        /// 背包的道具集合，包含所有的礼物与背包。
        /// </summary>
        private Dictionary<int, BagItem> BagItems = //背包道具集合，道具为礼物和背包
            new Dictionary<int, BagItem>();

        #region Override AbsXService
        /// <summary>
        /// 服务启动
        /// </summary>
        public override void onStart()
        {
            //注册背包道具推送。
            MarsPushMgr.AddObserver((int)CmdID.ROOM_BAG_PLAYER_PUSH, this);
        }

        /// <summary>
        /// 服务停止
        /// </summary>
        public override void onStop()
        {
            //注销背包道具推送。
            MarsPushMgr.DelObserver((int)CmdID.ROOM_BAG_PLAYER_PUSH, this);
        }

        /// <summary>
        /// 登录成功
        /// </summary>
        public override void onLogin()
        {
            // QueryBag is async void and is not awaited, so login carries on while the bag request
            // is in flight; a failed reply leaves the previous cache as it was.
            QueryBag();
        }
        #endregion

        #region Implement::IBagService
        /// <summary>
        /// 查询背包
        /// </summary>
        public async void QueryBag()
        {
            NetworkResult<AssetsBagRes> ret = await new GetBag(new AssetsBagReq()).Execute<AssetsBagRes>();
            // A successful reply replaces the whole cached bag, so items that have run out are
            // removed.
            if (ret.IsSuccess)
            {
                // The old ids are copied before Clear so that gifts missing from the new reply can
                // still be told to refresh.
                List<int> oldGiftIds = this.BagItems.Keys.ToList();
                this.BagItems.Clear();
                if (ret.Response.Items != null && ret.Response.Items.Count > 0)
                {
                    this.UpdateBag(ret.Response.Items.ToList());
                }
                // Example: ids 5 and 7 are cached and the reply holds only 5; UpdateBag refreshes
                // 5, this loop refreshes 7, and GetBagNum(7) now returns 0.
                foreach (int giftId in oldGiftIds)
                {
                    if (!this.BagItems.ContainsKey(giftId))
                    {
                        SC.Get<IGiftService>().GetGiftSession().GetGiftInfo().UpdateBagNum(giftId);
                    }
                }
            }
        }
        #endregion

        #region Handle Push Message
        // 房间推送
        /// <summary>
        /// 处理推送消息
        /// </summary>
        /// <param name="cmdID"></param>
        /// <param name="message"></param>
        /// <param name="opt"></param>
        public void OnPush(int cmdID, IMessage message, IDictionary<string, string> opt)
        {
            if (cmdID == (int)CmdID.ROOM_BAG_PLAYER_PUSH)
            {
                AssetsBag bag = (AssetsBag)message;
                if (bag.Items != null && bag.Items.Count > 0)
                {
                    // A push only adds or replaces the items it carries; cached items it leaves
                    // out are kept, unlike after QueryBag.
                    this.UpdateBag(bag.Items.ToList());
                }
            }
        }
        #endregion

        /// <summary>
        /// 更新背包数据。
        /// </summary>
        /// <param name="bagItems">背包道具列表。</param>
        private void UpdateBag(List<BagItem> bagItems)
        {
            if (bagItems == null || bagItems.Count == 0)
            {
                return;
            }

            //更新背包道具列表。
            foreach (BagItem item in bagItems)
            {
                // Items are keyed by GiftId cast to int, so a later item with the same id
                // overwrites an earlier one.
                if (this.BagItems.ContainsKey((int)item.GiftId))
                {
                    this.BagItems[(int)item.GiftId] = item;
                }
                else
                {
                    this.BagItems.Add((int)item.GiftId, item);
                }

                //更新礼物的数量（刷新界面）。
                SC.Get<IGiftService>().GetGiftSession().GetGiftInfo().UpdateBagNum((int)item.GiftId);
            }
        }

        /// <summary>
        /// 获取背包数量
        /// </summary>
        /// <param name="giftId"></param>
        /// <returns></returns>
        public int GetBagNum(int giftId)
        {
            // Unknown ids count as zero, which is how gifts dropped by QueryBag read as used up.
            if (this.BagItems.ContainsKey(giftId))
            {
                return (int)this.BagItems[giftId].Amount;
            }
            return 0;
        }

        /// <summary>
        /// 获取背包道具
        /// </summary>
        /// <param name="giftId"></param>
        /// <returns></returns>
        public BagItem GetBagItem(int giftId)
        {
            if (this.BagItems.ContainsKey(giftId))
            {
                return this.BagItems[giftId];
            }
            return null;
        }
    }
}
