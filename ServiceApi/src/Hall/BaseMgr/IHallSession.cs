using ServiceApi.Hall.bean;
using Pb;

namespace ServiceApi.Hall.BaseMgr
{
    //大厅管理
    public interface IHallSession 
    {
        //获取主页房间列表
        AsyncObservableCollection<HallRoomItem> getRoomList();

        //获取搜索列表
        AsyncObservableCollection<HallRoomItem> getHallSearchList();

        //外部存储tab item数据
        AsyncObservableCollection<HallTabItem> getHallTabItem();

        //外部存储HomeTreeMenu数据
        AsyncObservableCollection<HallTreeItem> getHallHomeTreeItem();

        //外部存储RankingTreeMenu数据
        AsyncObservableCollection<HallTreeItem> getHallRankingTreeItem();

        //外部存储GangUpTreeMenu数据
        AsyncObservableCollection<HallTreeItem> getHallGangUpTreeItem();

        //外部存储RadioFriend数据
        HallShowRadioFriend getHallShowRadio();

        //未知新消息
        int unKnowMsg();

        //清除tab数据
        void ClearHallTabItem();

        //清除搜索
        void resetHallSearchList();

        //设置搜索ID
        void setSearchID(string str);

        //获取搜索ID
        string getSearchID();

    }
}
