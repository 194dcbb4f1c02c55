/*
 * Exposes the radio feature's data. It holds observable lists for radio messages, hall radio, gift
 * ranks and the two personal gift ranks, plus single objects for header data, the headline
 * preview, the new-headline flag and the gift champion. setboom returns nothing.
 */
using ServiceApi.Hall.bean;


namespace ServiceApi.Hall.BaseMgr 
{
    public interface IRadiofriendSession
    {
        //电台存储数据
        AsyncObservableCollection<RadioFriendItem> getRadioFriendList();

        //大厅电台存储数据
        AsyncObservableCollection<RadioFriendItem> getHallRadioFriendList();

        //电台礼物榜存储数据
        AsyncObservableCollection<RadioGiftItem> getRadioGiftList();

        //我的礼物榜 成就榜
        AsyncObservableCollection<RadioGiftItem> getMyGiftGoldList();

        //我的礼物榜 当天榜
        AsyncObservableCollection<RadioGiftItem> getMyGiftDayList();

        //头部数据
        RadioFriendHeadData getRadioFriendHeadData();

        //头条预览数据
        RadioFriendItem getRadioHeadLine();

        //新头条
        RadioFriendIsNew isRadioNew();

        //头条冠军
        RadioGiftItem getRadioGiftChampion();

        //是否大屏幕触发成语
        void setboom();
    }
}
