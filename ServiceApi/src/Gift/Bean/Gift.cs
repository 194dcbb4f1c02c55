/*
 * Wraps a protobuf gift configuration record and exposes its fields through getter methods,
 * casting several numeric fields to int or long on the way out. A handful of settable string
 * properties hold icon, animation and mark locations that are filled in separately and never read
 * from the record. Every getter reads the wrapped record, so an instance made with the
 * parameterless constructor has no record and any getter call on it throws a
 * NullReferenceException. Only the string properties are usable on such an instance.
 */
using System;
using System.Linq;

namespace ServiceApi.Gift.Bean
{
    /// <summary>
    /// 礼物
    /// </summary>
    public class Gift
    {
        /// <summary>
        /// Set only by the one-argument constructor; the getters keep no copy of their own, so they
        /// always reflect the record's current values.
        /// </summary>
        private Pb.GiftConfigItem mGiftConfigItem;
        /// <summary>
        /// These string properties are independent of the wrapped record: nothing in this class
        /// derives them from it, so whoever builds the instance must assign them.
        /// </summary>
        public string mGiftIcon { get; set; }
        public string mSmallAnimUrl { get; set; }
        public string mMutAnimationUrl { get; set; }
        public string mMutAnimationSourcePath { get; set; }
        public string mActivtMarkUrl { get; set; }
        public string mActivtMarkTwoUrl { get; set; }

        /// <summary>
        /// Leaves the wrapped record null; use only when just the string properties are needed.
        /// </summary>
        public Gift() { }

        public Gift(Pb.GiftConfigItem giftConfigItem)
        {
            mGiftConfigItem = giftConfigItem;
        }

        /// <summary>
        /// 获取礼物Id
        /// </summary>
        public int getGiftId()
        {
            return (int)mGiftConfigItem.GiftId;
        }

        /// <summary>
        /// 获取种类Id
        /// </summary>
        public int getCategoryId()
        {
            return (int)mGiftConfigItem.CategoryId;
        }

        /// <summary>
        /// 获取版本号
        /// </summary>
        public String getVersion()
        {
            return mGiftConfigItem.Version;
        }

        /// <summary>
        /// 获取礼物名字
        /// </summary>
        public String getName()
        {
            return mGiftConfigItem.Name;
        }

        /// <summary>
        /// 获取礼物描述
        /// </summary>
        public String getGiftDescription()
        {
            return mGiftConfigItem.GiftDescription;
        }

        /// <summary>
        /// 获取礼物类型
        /// </summary>
        public uint GetGiftConfigType()
        {
            return mGiftConfigItem.Type;
        }

        /// <summary>
        /// 取得价格
        /// </summary>
        public int getPrice()
        {
            return (int)mGiftConfigItem.Price;
        }

        /// <summary>
        /// 获取礼物类型
        /// </summary>
        public int getGifType()
        {
            return (int)mGiftConfigItem.GiftType;
        }

        /// <summary>
        /// 是否转账:转账到余额,0否 1是
        /// </summary>
        public uint getTransfer()
        {
            return mGiftConfigItem.Transfer;
        }

        /// <summary>
        /// 取得动态类型
        /// </summary>
        public int getDynamic()
        {
            return (int)mGiftConfigItem.Dynamic;
        }

        /// <summary>
        /// 取得财富等级
        /// </summary>
        public int getGiftWealthLevel()
        {
            return (int)mGiftConfigItem.GiftWealthLevel;
        }

        /// <summary>
        /// 取得是否显示
        /// </summary>
        public bool showInRoom()
        {
            return mGiftConfigItem.ShowInRoom;
        }

        /// <summary>
        /// 取得持续时间
        /// </summary>
        public long getDuration()
        {
            return (long)mGiftConfigItem.Duration;
        }

        /// <summary>
        /// 是否为周星专用礼物
        /// </summary>
        public bool isWeekGift()
        {
            return mGiftConfigItem.IsWeekGift;
        }

        /// <summary>
        /// 取得房间模式
        /// </summary>
        public int getRoomPattern()
        {
            return (int)mGiftConfigItem.RoomPattron;
        }

        /// <summary>
        /// 获取礼物详情ID
        /// </summary>
        public uint getGiftDetail()
        {
            return mGiftConfigItem.GiftDetail;
        }

        /// <summary>
        /// 取得礼物选择数量
        /// </summary>
        public int[] GetGiftSelectNumber()
        {
            // ToArray builds a new array on every call, so callers may change the result without
            // affecting the record or later calls; an empty source gives an empty array, not null.
            return mGiftConfigItem.GiftNumber.ToArray();
        }

        /// <summary>
        /// 是否可以全部送出
        /// </summary>
        public bool IsAllSend()
        {
            return mGiftConfigItem.AllSend;
        }
    }
}
