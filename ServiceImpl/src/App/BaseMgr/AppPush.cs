/*
 * Subscribes to pushed messages by command id and routes each one to the shared AppSession, the
 * EventBus or the feedback service. startListen must be called before this object receives any
 * pushes. OnPush casts each message to the type it expects for that id.
 */
using LibCore;
using LibCore.Network;
using LibCore.Service;
using Pb;
using ServiceApi.App.Event;
using ServiceApi.User;
using System.Collections.Generic;

namespace ServiceImpl.App.BaseMgr
{
    public class AppPush : IMarsPushObserver
    {
        AppSession mAppSession;
        public AppPush(AppSession session)
        {
            mAppSession = session;
        }

        public void startListen()
        {
            // Eight ids are registered but OnPush acts on only five; 101004, 101011 and 101015
            // reach the default branch, where nothing happens.
            MarsPushMgr.AddObserver(500011, this);
            MarsPushMgr.AddObserver(101004, this);
            MarsPushMgr.AddObserver(101013, this);
            MarsPushMgr.AddObserver(101011, this);
            MarsPushMgr.AddObserver(101015, this);
            MarsPushMgr.AddObserver(101006, this);
            MarsPushMgr.AddObserver(101003, this);
            MarsPushMgr.AddObserver(101021, this);
        }
        public void OnPush(int cmdID, Google.Protobuf.IMessage message, IDictionary<string, string> opt)
        {
            // Each cast assumes the id arrives with that message type; a mismatch throws
            // InvalidCastException.
            switch (cmdID)
            {
                case 101006:
                    setAuthNamePush((SystemMsgNotice)message);
                    break;
                case 101003:
                    setPushLogPush((SystemMsgNotice)message);
                    break;
                case 101013:
                    LibCore.EventBus.Publish(new EventApp.SysConfUpdateEvent((SysConfUpdate)message));
                    break;
                case 101021:
                    LibCore.EventBus.Publish(new EventApp.CertificationEvent((certifyNotice)message));
                    break;
                case 500011:
                    setOnOffList((BroadcastUpdateOnOff)message);
                    break;
                default:
                    break;
            }
        }
        public void setOnOffList(BroadcastUpdateOnOff onOffPush)
        {
            // The raw push is published before SetOnOff stores its OnOff value in the session.
            LibCore.EventBus.Publish(onOffPush);
            Log.L.info(" onoffpush " + onOffPush.OnOff.ToString());
            mAppSession.GetAppInfo().SetOnOff(onOffPush.OnOff);
        }
        public void setAuthNamePush(SystemMsgNotice AuthNamePush)
        {
        }
        public void setPushLogPush(SystemMsgNotice logPush)
        {
            // Each such push submits one feedback entry built from a fixed prefix and
            // CoreValue.Instance.ClientDesc.
            SC.Get<IUserService>().getFeedBackService().FeedBack("自动反馈:" + CoreValue.Instance.ClientDesc, true, null);
        }
    }
}
