/*
 * Holds the hall screen's room, search, tab and tree lists plus the search id, as collections that
 * callers bind to through the getters. reset swaps every list for a new empty instance but leaves
 * the radio friend data alone. ClearHallTabItem instead empties the tab and tree lists in place.
 * The difference matters: a caller holding a list from a getter sees a Clear, but after reset it
 * keeps the old instance.
 */
using ServiceApi.Hall.bean;

namespace ServiceApi.Hall.BaseMgr
{
    public class HallSession : IHallSession
    {
        private AsyncObservableCollection<HallRoomItem> RoomList = new AsyncObservableCollection<HallRoomItem>();
        private AsyncObservableCollection<HallRoomItem> SearchList = new AsyncObservableCollection<HallRoomItem>();
        private AsyncObservableCollection<HallTabItem> TabItemList = new AsyncObservableCollection<HallTabItem>();
        private AsyncObservableCollection<HallTreeItem> HomeTreeList = new AsyncObservableCollection<HallTreeItem>();
        private AsyncObservableCollection<HallTreeItem> RankingTreeList = new AsyncObservableCollection<HallTreeItem>();
        private AsyncObservableCollection<HallTreeItem> GangUpTreeList = new AsyncObservableCollection<HallTreeItem>();
        HallShowRadioFriend hallShowRadio = new HallShowRadioFriend();

        public string SearchID { get; set; }
        public HallSession() 
        {
            // Replaces the collections made by the field initializers straight away.
            reset();
        }

        public void reset()
        {
            RoomList = new AsyncObservableCollection<HallRoomItem>();
            TabItemList = new AsyncObservableCollection<HallTabItem>();
            HomeTreeList = new AsyncObservableCollection<HallTreeItem>();
            RankingTreeList = new AsyncObservableCollection<HallTreeItem>();
            GangUpTreeList = new AsyncObservableCollection<HallTreeItem>();
            SearchList = new AsyncObservableCollection<HallRoomItem>();
        }
        /// <summary>
        /// 清理tab数据
        /// </summary>
        public void ClearHallTabItem()
        {
            // SearchList and RoomList are left untouched here.
            TabItemList.Clear();
            HomeTreeList.Clear();
            RankingTreeList.Clear();
            GangUpTreeList.Clear();
        }

        /// <summary>
        /// Unread messages: the IM conversations' and the system messages' unread counts.
        /// </summary>
        public int unKnowMsg()
        {
            // Sums the two unread counts from the IM session; for example, 3 unread conversation
            // messages and 2 system messages give 5.
            var unKnow = LibCore.Service.SC.Get<ServiceApi.IM.IIMService>().getIMSession().UnKnowMsg();
            return unKnow.ConvUnRead + unKnow.SysmessageUnRead;
        }

        public void resetHallSearchList()
        {
            // Uses a new instance rather than Clear, so a list fetched earlier with
            // getHallSearchList keeps its old items.
            SearchList = new AsyncObservableCollection<HallRoomItem>();
        }

        public AsyncObservableCollection<HallRoomItem> getRoomList()
        {
            return RoomList;
        }

        public AsyncObservableCollection<HallTabItem> getHallTabItem() 
        {
            return TabItemList;
        }

        public AsyncObservableCollection<HallRoomItem> getHallSearchList()
        {
            return SearchList;
        }

        public AsyncObservableCollection<HallTreeItem> getHallHomeTreeItem()
        {
            return HomeTreeList;
        }

        public AsyncObservableCollection<HallTreeItem> getHallRankingTreeItem()
        {
            return RankingTreeList;
        }

        public AsyncObservableCollection<HallTreeItem> getHallGangUpTreeItem() 
        {
            return GangUpTreeList;
        }

        public HallShowRadioFriend getHallShowRadio() 
        {
            return hallShowRadio;
        }

        public void setSearchID(string str) 
        {
            SearchID = str;
        }

        public string getSearchID() 
        {
            return SearchID;
        }
    }
}
