/*
 * Receives server pushes for the intimate feature and passes each one on as an EventBus event,
 * unchanged. StartListener registers this object with MarsPushMgr for six command IDs. OnPush then
 * switches on the ID, casts the message to the protobuf type for that command, and calls a
 * handler. Each handler publishes the matching event, and the apply, reply, dismiss and notice
 * handlers log the message first. The session passed to the constructor is stored but not read by
 * any handler here.
 */
using Pb;
using LibCore;
using LibCore.Network;
using static ServiceApi.Intimate.EventIntimate;

namespace ServiceImpl.Intimate
{
    public class IntiPush : IMarsPushObserver
    {
        private const string TAG = "IntiSerivce_IntiPush";
        private IntiSession mIntiSession;
        public IntiPush(IntiSession session)
        {
            mIntiSession = session;
        }

        /// <summary>
        /// IntiFriendService.onStart calls this right after creating the object. It registers the
        /// same observer once for each command.
        /// </summary>
        public void StartListener()
        {
           
            MarsPushMgr.AddObserver(600001, this);//被请求添加亲密
            MarsPushMgr.AddObserver(600002, this);//请求添加亲密 回复
            MarsPushMgr.AddObserver(600005, this);//请求解除亲密
            MarsPushMgr.AddObserver(600003, this);//被通知

            MarsPushMgr.AddObserver(100128, this);//座位上的添加或者移除亲密关系 
            MarsPushMgr.AddObserver(100129, this);//推送房间所有人坐立的亲密关系列表 
        }
        /// <summary>
        /// Each case pairs a registered command with its protobuf type. The 600002 and 600005 cases
        /// reuse IntimateApplyNotice, just like 600001.
        /// </summary>
        public void OnPush(int cmdID, Google.Protobuf.IMessage message, System.Collections.Generic.IDictionary<string, string> opt)
        {
            switch (cmdID)
            {
                case 600001:
                    RecIntimateApply(message as Pb.IntimateApplyNotice);
                    break;
                case 600002:
                    RecIntimateApplyRsp(message as Pb.IntimateApplyNotice);
                    break;//回复
                case 600003:
                    RecBeIntimateFriend(message as Pb.IntimateFriendBC);
                    break;
                case 600005://解除返回
                    RecIntimateDismiss(message as Pb.IntimateApplyNotice);
                    break;
                case 100128://座位上添加亲密关系
                    RecIntimateSitChair(message as Pb.BroadcastIntimateSitChair);
                    break;
                case 100129://推送房间所有人坐立的亲密关系列表
                    RecIntimateChairList(message as Pb.BroadcastIntimateChairList);
                    break;
                case 600004:
                    break;//通知房间内播报
                default:
                    break;
            }
        }
        /**
         * 被请求添加亲密
         */
        private void RecIntimateApply(IntimateApplyNotice message)
        {
            // Subscribers receive the raw protobuf notice wrapped in RecApplyEvent.
            Log.L.info(TAG, "RecIntimateApply  notice = {0}", message.ToString());
            EventBus.Publish(new RecApplyEvent(message));
        }
        /**
        *  请求亲密----回复
        */
        private void RecIntimateApplyRsp(IntimateApplyNotice message)
        {
            Log.L.info(TAG, "RecIntimateApplyRsp  notice = {0}", message.ToString());
            EventBus.Publish(new RecApplyRspEvent(message));
        }
        /**
        *  请求解除亲密
        */
        private void RecIntimateDismiss(IntimateApplyNotice message)
        {
            Log.L.info(TAG, "RecIntimateDismiss  notice = {0}", message.ToString());
            EventBus.Publish(new RecDismissEvent(message));
        }
        /**
        *  被通知
        */
        private void RecBeIntimateFriend(Pb.IntimateFriendBC message)
        {
            Log.L.info(TAG, "RecBeIntimateFriend  FriendBC = {0}", message.ToString());
            EventBus.Publish(new RecBeIntimateEvent(message));
        }
        /**
        *  在座位上添加亲密关系
        */
        private void RecIntimateSitChair(BroadcastIntimateSitChair message)
        {
            // The two seat broadcasts are published without being logged.
            EventBus.Publish(new RecIntimateSitChairEvent(message));
        }



        private void RecIntimateChairList(BroadcastIntimateChairList message)
        {
            EventBus.Publish(new RecIntimateChairListEvent(message));
        }


    }
}
