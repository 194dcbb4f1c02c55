/*
 * Exposes today's and yesterday's egg ranking lists as observable collections.
 */
using ServiceApi.Hall.bean;

namespace ServiceApi.Egg
{
    public interface IEggSession
    {
        //今日金蛋榜
        AsyncObservableCollection<CrackEggRankListItem> getTodayCrackEggRankItemList();

        //昨日金蛋榜
        AsyncObservableCollection<CrackEggRankListItem> getYesterdayCrackEggRankItemList();
    }
}
