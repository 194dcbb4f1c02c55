/*
 * Represents one companion-play order: its protobuf detail, a status-change event, and four order
 * actions that each return a bool.
 */
using LibCore.Network;
using System;

namespace ServiceApi.Bill
{
    public interface IBillOrder
    {
        Pb.BillOrder OrderDetail { get; }

        event EventHandler<BillOrderStatusChangedEventArgs> BillOrderStatusChangedEvent;

        //接单
        bool Accept();

        //拒绝
        bool Refuse();

        //发货
        bool Deliver();

        //确认发货
        bool ConfirmDeliver();
    }
}
