/*
 * Event data for bill orders: one class carries an order that has just arrived, the other an
 * order's status before and after a change. Each value is set once in the constructor and is
 * read-only after that.
 */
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
        public BillOrderStatusChangedEventArgs(Pb.BillOrder_Status oldStatus, Pb.BillOrder_Status newStatus)
        {
            OldStatus = oldStatus;
            NewStatus = newStatus;
        }

        public Pb.BillOrder_Status OldStatus { get; }
        public Pb.BillOrder_Status NewStatus { get; }
    }
}
