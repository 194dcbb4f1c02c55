/*
 * Keeps new-user gift configuration in four dictionaries keyed by gift id, one each for day one,
 * day two, day three and first charge, and registers those same four objects in an outer map keyed
 * 1, 2, 3 and 0. InitNewUserGift clears everything and refills from a config response;
 * IsNewUserGift then checks membership across the four sets.
 */
using Pb;
using System.Collections.Generic;
using System.Linq;

namespace ServiceApi.Gift.Session
{
    /// <summary>
    /// 新手礼包配置信息
    /// </summary>
    public class NewUserInfo
    {
        /// <summary>
        /// Values are the very same dictionary objects as the four fields below, so clearing a
        /// field is visible through this map too.
        /// </summary>
        private Dictionary<int, Dictionary<int, NewUserGiftItem>> NewUserGifts = new Dictionary<int, Dictionary<int, NewUserGiftItem>>();

        private Dictionary<int, NewUserGiftItem> DayOneGifts = new Dictionary<int, NewUserGiftItem>();
        private Dictionary<int, NewUserGiftItem> DayTwoGifts = new Dictionary<int, NewUserGiftItem>();
        private Dictionary<int, NewUserGiftItem> DayThreeGifts = new Dictionary<int, NewUserGiftItem>();
        private Dictionary<int, NewUserGiftItem> FirstChargeGifts = new Dictionary<int, NewUserGiftItem>();

        /// <summary>
        /// 初始化新手礼包列表
        /// </summary>
        public void InitNewUserGift(GiftConfigRes res)
        {
            // A null response returns before Clear, so previously loaded gifts stay in place.
            if (res == null)
            {
                return;
            }
            // Clearing first is required because Dictionary.Add throws on a key that already
            // exists; a second load without it would throw on the first repeated gift id.
            Clear();
            AddNewUserGifts(1, res.DayOne.ToList());
            AddNewUserGifts(2, res.DayTow.ToList());
            AddNewUserGifts(3, res.DayThree.ToList());
            AddNewUserGifts(0, res.FirstCharage.ToList());
        }

        /// <summary>
        /// A gift id appearing twice in one list makes Add throw an ArgumentException partway
        /// through, leaving the earlier items of that list stored. Keys other than 0 to 3 fall
        /// through the switch and store nothing.
        /// </summary>
        private void AddNewUserGifts(int key, List<NewUserGiftItem> data)
        {
            if (data == null)
            {
                return;
            }
            switch (key)
            {
                case 1:
                    foreach (NewUserGiftItem item in data)
                    {
                        DayOneGifts.Add((int)item.GiftId, item);
                    }
                    // Registered even when the list was empty, so after any non-null load the
                    // outer map holds four entries and IsNullNewUserGift returns false even if
                    // every list was empty.
                    AddNewUserGifts(1, DayOneGifts);
                    break;
                case 2:
                    foreach (NewUserGiftItem item in data)
                    {
                        DayTwoGifts.Add((int)item.GiftId, item);
                    }
                    AddNewUserGifts(2, DayTwoGifts);
                    break;
                case 3:
                    foreach (NewUserGiftItem item in data)
                    {
                        DayThreeGifts.Add((int)item.GiftId, item);
                    }
                    AddNewUserGifts(3, DayThreeGifts);
                    break;
                case 0:
                    foreach (NewUserGiftItem item in data)
                    {
                        FirstChargeGifts.Add((int)item.GiftId, item);
                    }
                    AddNewUserGifts(0, FirstChargeGifts);
                    break;
            }
        }

        /// <summary>
        /// Replaces or adds the entry for the key but never touches the four per-day fields, so a
        /// map registered here under, say, key 5 counts for IsNullNewUserGift yet is never searched
        /// by IsNewUserGift.
        /// </summary>
        public void AddNewUserGifts(int key, Dictionary<int, NewUserGiftItem> data)
        {
            if (NewUserGifts.ContainsKey(key))
            {
                NewUserGifts[key] = data;
            }
            else
            {
                NewUserGifts.Add(key, data);
            }
        }

        /// <summary>
        /// 是否存在新手礼包列表
        /// </summary>
        public bool IsNullNewUserGift()
        {
            if (NewUserGifts.Count == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 判断该礼物是否为新手礼物
        /// </summary>
        public bool IsNewUserGift(int giftId)
        {
            if (DayOneGifts.ContainsKey(giftId))
            {
                return true;
            }
            else if (DayTwoGifts.ContainsKey(giftId))
            {
                return true;
            }
            else if (DayThreeGifts.ContainsKey(giftId))
            {
                return true;
            }
            else if (FirstChargeGifts.ContainsKey(giftId))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 重置当前对象
        /// </summary>
        public void Clear()
        {
            NewUserGifts.Clear();
            DayOneGifts.Clear();
            DayTwoGifts.Clear();
            DayThreeGifts.Clear();
            FirstChargeGifts.Clear();
        }
    }
}
