/*
 * Keeps the effect configuration in an EffectSession and turns effect pushes into room and chat
 * updates. The configuration is fetched on login, after every successful room join, and when a
 * system config update of type Effect arrives; each time the list is handed to SaveEffectConfigs.
 * BC_ROOM_EFFECT pushes pass one player's effect list to the chairs info. EFFECT_TIPS pushes are
 * formatted into a local chat line. onStart must run first, because it creates the session and
 * subscribes to the event bus and the push ids that onStop unsubscribes from.
 */
using System;
using System.Linq;

using Stylet;

using LibCore;
using LibCoreUtils.Utils;
using LibCore.Network;
using LibCore.Service;

using Protocol;
using Protocol.Api.UserStatus;

using ServiceApi.Room;
using static ServiceApi.Room.RoomEvent;
using ServiceApi.App.Event;
using ServiceApi.Room.Bean;

using System.Threading.Tasks;
using System.Collections.Generic;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Protocol.Api;
using Pb;

namespace ServiceImpl.Effect
{
    public class EffectService : AbsXService, ServiceApi.Effect.IEffectService, IXService, IMarsPushObserver, IHandle<JoinRoomSuccessEvent>, IHandle<EventApp.SysConfUpdateEvent>
    {
        // 特效相关，
        public EffectSession EffectSession = null;

        #region Override AbsXService
        public override void onStart()
        {
            EventBus.Subscribe(this);
            // The session exists only from onStart onward; before that, GetEffectSession returns
            // null and QueryEffectConfig has no session to save into.
            EffectSession = new EffectSession();

            // 注册推送
            MarsPushMgr.AddObserver((int)CmdID.BC_EFFECT_EFFECT_UPDATE, this);
            MarsPushMgr.AddObserver((int)CmdID.BC_ROOM_EFFECT, this);
            MarsPushMgr.AddObserver((int)CmdID.EFFECT_TIPS, this);
        }

        public override void onStop()
        {
            EventBus.UnSubscribe(this);

            // 取消注册推送
            MarsPushMgr.DelObserver((int)CmdID.BC_EFFECT_EFFECT_UPDATE, this);
            MarsPushMgr.DelObserver((int)CmdID.BC_ROOM_EFFECT, this);
            MarsPushMgr.DelObserver((int)CmdID.EFFECT_TIPS, this);
        }

        public override void onLogin()
        {
            QueryEffectConfig();
        }
        #endregion

        public ServiceApi.Effect.IEffectSession GetEffectSession()
        {
            return EffectSession;
        }

        #region Override IMarsPushObserver
        public void OnPush(int cmdID, IMessage message, IDictionary<string, string> opt)
        {
            // BC_EFFECT_EFFECT_UPDATE and any other id have no case in this switch and are
            // ignored.
            switch(cmdID)
            {                
                case (int) CmdID.BC_ROOM_EFFECT:
                    {
                        var roomEffect = (BcRoomEffect)message;
                        HandlePlayerEffect(roomEffect);
                    }
                    break;
                case (int)CmdID.EFFECT_TIPS:
                    {
                        EffectTips effectTips = (EffectTips)message;
                        HandleEffectTips(effectTips);
                    }
                    break;
            }
        }
        #endregion
        #region Override IHandle

        public void Handle(JoinRoomSuccessEvent message)
        {
            QueryEffectConfig();
        }
        public void Handle(EventApp.SysConfUpdateEvent sysConfUpdateEvent)
        {
            if(sysConfUpdateEvent == null || sysConfUpdateEvent.Data == null)
            {
                return;
            }

            if(SysConfType.Effect == sysConfUpdateEvent.Data.Type)
            {
                QueryEffectConfig();
            }
        }

        #endregion
        #region 特效配置
        public async void QueryEffectConfig()
        {            
            NetworkResult<EffectConfigRes> ret = await new GetEffectConf(new EffectConfigReq()).Execute<EffectConfigRes>();     
            if (ret.IsSuccess)
            {
                EffectSession.GetEffectInfo().SaveEffectConfigs(ret.Response.List);
            }
        }
        
        public async Task<IEnumerable<EffectConfig>> QueryPlayerEffect(long playerId)
        {
            NetworkResult<GetEffectRes> ret = await new GetEffect(new GetEffectReq()).Execute<GetEffectRes>();
            if (ret == null || !ret.IsSuccess || ret.Response == null)
            {
                Log.L.error("QueryPlayerEffect failed. Error=" + ret.Error);
                return null;
            }

            List<EffectConfig> lstEffects = new List<EffectConfig>();
            // Each effect id the server returns is mapped to its cached EffectConfig, so the
            // result depends on a config having been loaded first.
            foreach(Pb.Effect e in ret.Response.Effect)
            {
                lstEffects.Add(EffectSession.GetEffectInfo().GetEffectConfig(e.Id));
            }
            return lstEffects;
        }
        #endregion
        
        #region 房间特效

        private void HandlePlayerEffect(BcRoomEffect roomEffect)
        {
            SC.Get<IRoomService>().GetRoomSession().GetChairsInfo().updateEffects(roomEffect.PlayerId, roomEffect.Effect.ToList());
        }

        private void HandleEffectTips(EffectTips effectTips)
        {
            string msg = effectTips.Msg;
            if (string.IsNullOrEmpty(msg))
            {
                return;
            }
            string date = "";
            string time = "";

            // Only a Timeout list of exactly six values is used, read as year, month, day, hour,
            // minute and second; any other length leaves %date empty.
            if (effectTips.Timeout != null && effectTips.Timeout.Count == 6)
            {
                date = string.Format("{0}年{1}月{2}日{3}时{4}分{5}秒", effectTips.Timeout[0], effectTips.Timeout[1],
                                  effectTips.Timeout[2], effectTips.Timeout[3], effectTips.Timeout[4], effectTips.Timeout[5]);
            }
            if (effectTips.TimeoutSecond > 0)
            {
                long timeOutSec = effectTips.TimeoutSecond;
                int day, hour, minute, second;
                // Splits the remaining seconds into days, hours, minutes and seconds; for example,
                // 90061 gives 1, 1, 1, 1 and the text 1天1时1分1秒.
                day = (int)timeOutSec / (24 * 3600);
                hour = (int)timeOutSec % (24 * 3600) / 3600;
				minute = (int)timeOutSec % 3600 / 60;
				second = (int)timeOutSec % 60;
                time = String.Format("{0}天{1}时{2}分{3}秒", day, hour, minute, second);
                // Leading zero units are dropped one at a time: 125 seconds gives 2分5秒, while 3600
                // keeps the inner zeros as 1时0分0秒.
                if(day == 0)
                {
                    time = String.Format("{0}时{1}分{2}秒", hour, minute, second);
                    if (hour == 0)
                    {
                        time = String.Format("{0}分{1}秒", minute, second);
                        if (minute == 0)
                        {
                            time = String.Format("{0}秒", second);
                        }
                    }
                }
            }
            // The template's %e, %count and %date markers are filled in; a marker with no data
            // becomes an empty string.
            msg = msg.Replace("%e", effectTips.EffectName);
            msg = msg.Replace("%count", time);
            msg = msg.Replace("%date", date);
            
            TalkMessage talkMessage = new TalkMessage();
            talkMessage.Id = effectTips.EffectId;
            talkMessage.Content = msg;
            talkMessage.Type = 2;
            Talk talk = new Talk();
            talkMessage.Data = talk;
            // The formatted notice goes into the room's local chat through the talk controller.
            SC.Get<ServiceApi.Room.IRoomService>().GetRoomBaseMgr().getTalkCtrl().AddToLocalChat(talkMessage);
        }
        #endregion
    }
}
