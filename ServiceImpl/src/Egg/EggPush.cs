/*
 * Receives crack-egg server pushes and turns each one into a typed event on the EventBus. The
 * constructor registers this instance with MarsPushMgr for a set of operation ids. OnPush then
 * switches on the id, casts the protobuf message to the matching Pb type, and publishes an event
 * that wraps the message or values taken from it. No state is kept between pushes, and an id that
 * matches no case publishes nothing.
 */
using LibCore;
using LibCore.Network;
using Google.Protobuf;
using Pb;
using System;
using System.Collections.Generic;
using ServiceApi.Egg;
using static ServiceApi.Egg.EggEvent;

namespace ServiceImpl.Egg
{
    public class EggPush : IMarsPushObserver
    {
        public EggPush()
        {
            MarsPushMgr.AddObserver((int)MobileApi.Operation.CrackEggNotice, this);
            MarsPushMgr.AddObserver((int)MobileApi.Operation.CrackEggRecord, this);
            MarsPushMgr.AddObserver((int)MobileApi.Operation.CrackEggShift, this);
            MarsPushMgr.AddObserver((int)MobileApi.Operation.CrackEggShiftNotice, this);
            MarsPushMgr.AddObserver((int)MobileApi.Operation.CrackEggHour, this);
            MarsPushMgr.AddObserver((int)MobileApi.Operation.CrackEggLuck, this);
            MarsPushMgr.AddObserver((int)MobileApi.Operation.CrackEggLuckGain, this);
            MarsPushMgr.AddObserver((int)MobileApi.Operation.CrackEggLuckNotice, this);
            MarsPushMgr.AddObserver((int)MobileApi.Operation.CrackEggShiftUpdateNotice, this);
        }

        /// <summary>
        /// Each cast assumes the message type matches cmdID; a mismatched pair would throw
        /// InvalidCastException.
        /// </summary>
        public void OnPush(int cmdID, IMessage message, IDictionary<string, string> opt)
        {
            switch (cmdID)
            {
                //砸蛋系统开关
                case (int)MobileApi.Operation.CrackEggNotice:
                    {
                        var msg = (CrackEggNotice)message;
                        // Only a code of 1 counts as open; any other value, including 0, is
                        // treated as closed.
                        bool isOpen = msg.Code == 1 ? true : false;
                        Log.L.info(this, "dispatch EggSwitchEvent " + msg);
                        EventBus.Publish(new EggSwitchEvent(isOpen, msg.Msg));
                        break;
                    }
                //砸蛋记录push
                case (int)MobileApi.Operation.CrackEggRecord:
                    {
                        EventBus.Publish(new EggRecordEvent((CrackEggRecord)message));
                        break;
                    }
                //砸蛋shift换班
                case (int)MobileApi.Operation.CrackEggShift:
                    {
                        var msg = (CrackEggShift)message;
                        // Converts the timeout from seconds to milliseconds in place and subtracts
                        // the millisecond part of the current clock second. For example, 5 s read
                        // at x.300 gives 5000 − 300 = 4700. The message object itself is changed,
                        // so the event published below carries the adjusted value.
                        msg.Timeout = msg.Timeout * 1000 - DateTime.Now.Millisecond;
                        Log.L.info(this, "dispatch EggShiftEvent " + msg.Timeout);
                        EventBus.Publish(new EggShiftEvent((CrackEggShift)message));
                        break;
                    }
                //砸蛋shift换班点击砸蛋通知
                case (int)MobileApi.Operation.CrackEggShiftNotice:
                    {
                        var msg = (CrackEggShiftNotice)message;
                        Log.L.info(this, "changingSpecial dispatch CRACK_SHIFT_NOTICE ");
                        EventBus.Publish(new EggShiftNoticeEvent((CrackEggShiftNotice)message));
                        break;
                    }
                //砸蛋系统整时开关
                case (int)MobileApi.Operation.CrackEggHour:
                    {
                        // Only the Code field is forwarded, not the whole message.
                        EventBus.Publish(new EggHourEvent(((Pb.CrackEggHour)message).Code));
                        break;
                    }
                //砸蛋奖池变动
                case (int)MobileApi.Operation.CrackEggLuck:
                    {
                        EventBus.Publish(new EggLuckPoolEvent((CrackEggLuck)message));
                        break;
                    }
                //砸蛋抽中幸运值礼物
                case (int)MobileApi.Operation.CrackEggLuckGain:
                    {
                        EventBus.Publish(new EggLuckGainEvent((CrackEggLuckGain)message));
                        break;
                    }
                //砸蛋系统砸中幸运值礼物推送公告
                case (int)MobileApi.Operation.CrackEggLuckNotice:
                    {
                        EventBus.Publish(new EggLuckNoticeEvent((CrackEggLuckNotice)message));
                        break;
                    }
            }
        }

    }
}
