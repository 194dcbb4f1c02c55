/*
 * Turns six lucky draw pushes into events. The constructor registers the instance with MarsPushMgr
 * for six command IDs. For each push, OnPush picks a case by ID, casts the protobuf message to the
 * matching type, copies the repeated fields into arrays and publishes a LuckyDrawEvent payload on
 * EventBus.
 */
using Pb;
using LibCore;
using Google.Protobuf;
using System.Collections.Generic;
using LibCore.Network;
using System.Linq;
using System.Windows;

namespace ServiceApi.LuckyDraw
{
    public class LuckyDrawPush : IMarsPushObserver
    {

        /// <summary>
        /// Creating an instance is what subscribes it, so no push arrives before this runs. Every
        /// ID registered here needs a matching case in OnPush, or its pushes are dropped silently.
        /// </summary>
        public LuckyDrawPush()
        {
            MarsPushMgr.AddObserver(100157, this);
            MarsPushMgr.AddObserver(100158, this);
            MarsPushMgr.AddObserver(100159, this);
            MarsPushMgr.AddObserver(100160, this);
            MarsPushMgr.AddObserver(100161, this);
            MarsPushMgr.AddObserver(100162, this);
        }

        /// <summary>
        /// Each case assumes the message type that goes with its ID. A message of another type
        /// throws InvalidCastException from the cast. IDs without a case fall through the switch
        /// and publish nothing.
        /// </summary>
        public void OnPush(int cmdID, IMessage message, IDictionary<string, string> opt)
        {
            switch (cmdID)
            {
                case 100157:
                    LuckyDrawBroadcast broadcast = (LuckyDrawBroadcast)message;
                    // ToArray copies the repeated field into a new array, so the event does not
                    // share storage with the protobuf message.
                    EventBus.Publish(new LuckyDrawEvent.LuckyDrawBroadcastEvent(broadcast.ExcludePlayerId.ToArray()));
                    break;

                case 100158:
                    LuckyDrawCount count = (LuckyDrawCount)message;
                    EventBus.Publish(new LuckyDrawEvent.LuckyDrawSignUpCountEvent(count.ParticipatorCount, count.EndTime));
                    break;

                case 100159:
                    // The cancel push is never cast or read; only its arrival is published.
                    EventBus.Publish(new LuckyDrawEvent.LuckyDrawCancelled());
                    break;

                case 100160:
                    LuckyDrawParticipator participator = (LuckyDrawParticipator)message;
                    EventBus.Publish(new LuckyDrawEvent.LuckyDrawParticipatorEvent(participator.Players.ToArray(), participator.OwnerId));
                    break;

                case 100161:
                    LuckyDrawResult result = (LuckyDrawResult)message;
                    EventBus.Publish(new LuckyDrawEvent.LuckyDrawResultEvent(result.Players.ToArray(), result.EndTime));
                    break;

                case 100162:
                    LuckyDrawWinner winner = (LuckyDrawWinner)message;
                    EventBus.Publish(new LuckyDrawEvent.LuckyDrawWinnerEvent(winner.Winners.ToArray()));
                    break;
            }
        }
    }
}
