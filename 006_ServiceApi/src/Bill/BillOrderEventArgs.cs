using System;

namespace ServiceApi.Bill
{
    /// <summary>A new order reached this user.</summary>
    public class NewBillOrderEventArgs : EventArgs
    {
        public NewBillOrderEventArgs(IBillOrder order)
        {
            Order = order;
        }

        public IBillOrder Order { get; }
    }

    /// <summary>An order's status changed.</summary>
    public class BillOrderStatusChangedEventArgs : EventArgs
    {
        public BillOrderStatusChangedEventArgs(Pb.BillOrderStatus oldStatus, Pb.BillOrderStatus newStatus)
        {
            OldStatus = oldStatus;
            NewStatus = newStatus;
        }

        public Pb.BillOrderStatus OldStatus { get; }
        public Pb.BillOrderStatus NewStatus { get; }
    }
}
