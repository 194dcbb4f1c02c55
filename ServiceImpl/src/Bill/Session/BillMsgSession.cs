/*
 * Holds the hall order list that BillOrderService fills on login and updates from pushes;
 * getHallBillSession returns that same live collection.
 */
using LibCore.Service;
using LibCore;
using ServiceApi.Bill;
using ServiceApi.User;
using ServiceApi.Bill.bean;
using ServiceApi.Bill.Session;

namespace ServiceImpl.Bill.Session
{
    class BillMsgSession : IBillMsgSession
    {

        public AsyncObservableCollection<BillMsgBean> getHallBillSession() { return HallBills; }

        public AsyncObservableCollection<BillMsgBean> HallBills = new AsyncObservableCollection<BillMsgBean>();
    }
}
