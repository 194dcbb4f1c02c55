/*
 * Exposes the hall's companion-play messages as one observable collection.
 */
using ServiceApi.Bill.bean;

namespace ServiceApi.Bill.Session
{
    public interface IBillMsgSession
    {
        //大厅陪玩消息
        AsyncObservableCollection<BillMsgBean> getHallBillSession();
    }
}
