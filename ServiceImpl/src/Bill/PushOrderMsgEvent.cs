/*
 * Wraps a pushed OrderMsg in an event object that exposes it unchanged.
 */
using Pb;

namespace ServiceImpl.Bill
{
    class PushOrderMsgEvent
    {
        public OrderMsg OrderMessage { get; }

        public PushOrderMsgEvent(OrderMsg ordermsg)
        {
            OrderMessage = ordermsg;
        }
    }
}
