/*
 * Holds the in-memory broadcast-friend state: observable lists for broadcasts, hall broadcasts,
 * gift records and the user's own gift history, plus single objects for the headline, the headline
 * settings, the gift champion and the new-message flags. Every getter returns the same live
 * instance. RadioFriendPush and RadioFriendService fill and trim these collections in place
 * instead of replacing them. Nothing here takes a lock, so the order of writes depends on those
 * callers.
 */
using ServiceApi.Hall.bean;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace ServiceImpl.Hall.BaseMgr
{
    public class RadiofriendSession : ServiceApi.Hall.BaseMgr.IRadiofriendSession
    {
        /// <summary>
        /// RadioFriendPush appends to this list, StartRadioFriend inserts at index 0, and setboom
        /// briefly duplicates the last item.
        /// </summary>
        AsyncObservableCollection<RadioFriendItem> RadioFriendList = new AsyncObservableCollection<RadioFriendItem>();
        RadioFriendHeadData HeadData = new RadioFriendHeadData();
        /// <summary>
        /// Created once and never replaced. setHeadMsgPush overwrites its fields, so
        /// getRadioHeadLine always returns the same reference.
        /// </summary>
        RadioFriendItem radioHeadLine = new RadioFriendItem();

        /// <summary>
        /// Stays null until getRadioGiftList receives a response with Top set.
        /// </summary>
        public RadioGiftItem RadioGiftChampion { get; set; }
        /// <summary>
        /// The push handler and StartRadioFriend set IsNew on this object, and getMyGiftList sets
        /// GiftDayShow and GiftGoldShow.
        /// </summary>
        private ServiceApi.Hall.bean.RadioFriendIsNew isNew { get; set; } = new ServiceApi.Hall.bean.RadioFriendIsNew();

        #region 是否 有广播交友消息 提示标记
        public ServiceApi.Hall.bean.RadioFriendIsNew isRadioNew()
        {
            return isNew;
        }
        #endregion

        #region  由于 ListView 属性问题 无法滚动 (广播交友列表)需要这个方法
        /// <summary>
        /// async void. It adds a second reference to the last item and then removes it, so the
        /// bound list raises an add and a remove change. It does nothing when the list is empty.
        /// </summary>
        public async void setboom()
        {
            if (RadioFriendList.Count() < 1)
            {
                return;
            }
            // Checks the count again after the delay, because items may have been removed while
            // waiting.
            await System.Threading.Tasks.Task.Delay(500);
            if (RadioFriendList.Count() < 1)
            {
                return;
            }
            // Example: with items [A, B, C], rfi is C. The list becomes [A, B, C, C], and after
            // 100 ms it goes back to [A, B, C].
            ServiceApi.Hall.bean.RadioFriendItem rfi = RadioFriendList[RadioFriendList.Count() - 1];
            RadioFriendList.Add(rfi);
            await System.Threading.Tasks.Task.Delay(100);
            for (int i = RadioFriendList.Count() - 1; i >= 0; i--)
            {
                // The search runs from the end, so the appended reference is removed before the
                // original, even if other items were added during the delay.
                if (ReferenceEquals(RadioFriendList[i], rfi))
                {
                    RadioFriendList.RemoveAt(i);
                    break;
                }
            }
        }
        #endregion

        #region 获取广播交友 列表
        public AsyncObservableCollection<ServiceApi.Hall.bean.RadioFriendItem> getRadioFriendList()
        {
            return RadioFriendList;
        }
        #endregion

        #region 获取大厅 广播交友 列表
        AsyncObservableCollection<ServiceApi.Hall.bean.RadioFriendItem> HallRadioFriendList = new AsyncObservableCollection<ServiceApi.Hall.bean.RadioFriendItem>();
        public AsyncObservableCollection<ServiceApi.Hall.bean.RadioFriendItem> getHallRadioFriendList()
        {
            return HallRadioFriendList;
        }

        #endregion

        #region 获取 广播交友 头条 设置数据
        public ServiceApi.Hall.bean.RadioFriendHeadData getRadioFriendHeadData()
        {
            return HeadData;
        }
        #endregion

        #region 获取 广播交友 礼物 列表
        AsyncObservableCollection<ServiceApi.Hall.bean.RadioGiftItem> RadioGiftList = new AsyncObservableCollection<ServiceApi.Hall.bean.RadioGiftItem>();
        public AsyncObservableCollection<ServiceApi.Hall.bean.RadioGiftItem> getRadioGiftList()
        {
            return RadioGiftList;
        }
        #endregion

        #region 获取广播交友 其它玩家头条
        public RadioFriendItem getRadioHeadLine()
        {
            return radioHeadLine;
        }
        #endregion

        #region 获取 广播交友 礼物冠军数据
        public ServiceApi.Hall.bean.RadioGiftItem getRadioGiftChampion()
        {
            return RadioGiftChampion;
        }
        #endregion

        #region 获取 广播交友 礼物榜列表
        AsyncObservableCollection<ServiceApi.Hall.bean.RadioGiftItem> MyGiftGoldList = new AsyncObservableCollection<ServiceApi.Hall.bean.RadioGiftItem>();
        public AsyncObservableCollection<ServiceApi.Hall.bean.RadioGiftItem> getMyGiftGoldList()
        {
            return MyGiftGoldList;
        }
        AsyncObservableCollection<ServiceApi.Hall.bean.RadioGiftItem> MyGiftDayList = new AsyncObservableCollection<ServiceApi.Hall.bean.RadioGiftItem>();
        public AsyncObservableCollection<ServiceApi.Hall.bean.RadioGiftItem> getMyGiftDayList()
        {
            return MyGiftDayList;
        }
        #endregion
    }
}
