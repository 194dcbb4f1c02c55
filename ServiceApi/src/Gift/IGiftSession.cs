/*
 * Exposes gift info, new-user info, observable incoming and outgoing gift records, and a single
 * selected gift record.
 */
using ServiceApi.Gift.Bean;
using ServiceApi.Gift.Session;

namespace ServiceApi.Gift
{
    public interface IGiftSession
    {
        //礼物相关信息
        GiftInfo GetGiftInfo();

        //新用户相关信息
        NewUserInfo GetNewUserInfo();

        //获取礼物收入流水
        AsyncObservableCollection<GiftBillInfo> getGiftInDetail();
        //获取礼物支出流水
        AsyncObservableCollection<GiftBillInfo> getGiftOutDetail();

        //获取详情
        GiftBillInfo getGiftDetailInfo();
    }
}
