/*
 * Forwards two kinds of pushed order messages to BillOrderService: order messages go to
 * OnPushOrderMsg and unread-count messages go to OrderNum. StartObserver registers for both
 * command ids and StopObserver removes both; the service calls them from its onStart and onStop. A
 * message whose type does not match its id is logged and dropped.
 */
using System;
using Google.Protobuf;
using System.Collections.Generic;

using LibCore.Network;

using Protocol;
using Pb;

namespace ServiceImpl.Bill
{
    /// <summary>
    /// 帮手订单订阅服务。
    /// </summary>
    class BillOrderPush : IMarsPushObserver
    {
        private BillOrderService _service;

        /// <summary>
        /// ctor
        /// </summary>
        public BillOrderPush(BillOrderService service)
        {
            _service = service;
        }

        public void StartObserver()
        {
            MarsPushMgr.AddObserver((int) CmdID.BILL_ORDER_PUSH, this);
            MarsPushMgr.AddObserver((int)CmdID.ORDER_MSG_PUSH, this);
        }

        public void StopObserver()
        {
            MarsPushMgr.DelObserver((int)CmdID.BILL_ORDER_PUSH, this);
            MarsPushMgr.DelObserver((int)CmdID.ORDER_MSG_PUSH, this);
        }

        public void OnPush(int cmdID, IMessage message, IDictionary<string, string> opt)
        {
            switch ((CmdID)cmdID)
            {
                case CmdID.ORDER_MSG_PUSH:
                    {
                        // A message of another type gives null from the as cast, so it is logged
                        // and dropped instead of throwing.
                        OrderMsg ordermsg = message as OrderMsg;
                        if (ordermsg == null)
                        {
                            Log.L.error(string.Format("convert Message to OrderMsg failed.CmdID={0} Type of Message={1}", cmdID, message.GetType().ToString()));
                            return;
                        }

                        // With no service attached, the message is dropped silently.
                        _service?.OnPushOrderMsg(ordermsg);
                        break;
                    }
                case CmdID.BILL_ORDER_PUSH:
                    {
                        BillOrderRedMsg ordermsg = message as BillOrderRedMsg;
                        if (ordermsg == null)
                        {
                            Log.L.error(string.Format("convert Message to OrderMsg failed.CmdID={0} Type of Message={1}", cmdID, message.GetType().ToString()));
                            return;
                        }

                        _service?.OrderNum(ordermsg);                       
                        break;
                    }
                default:
                    {
                        // This is reached only when the observer was registered for some other id;
                        // the message is logged and ignored.
                        Log.L.error(string.Format("Invalid Mars message had dispatched to BillOrderPush.ID={0}", cmdID));
                        break;
                    }
            }
        }
    }
}
