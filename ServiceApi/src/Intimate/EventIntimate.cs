/*
 * Defines the event payloads for the intimate relation. Four result events (apply, reply, dismiss,
 * add slot) share a success flag and a message. Six received-push events each wrap one protobuf
 * message object. All are plain holders created by a publisher and read by subscribers.
 */
namespace ServiceApi.Intimate
{
    /// <summary>
    /// IsSuccess and Message are public fields that each subclass constructor fills. They stay
    /// false and null only if the base type is created directly.
    /// </summary>
    public class EventIntimate
    {
        public bool IsSuccess;
        public string Message;

        /// <summary>
        /// This class and the three below differ only by type, so a subscriber tells an apply
        /// result from a reply, dismiss or slot result by class alone.
        /// </summary>
        public class ApplyIntimateEvent : EventIntimate
        {
            public ApplyIntimateEvent(bool isSuccess, string message)
            {
                this.IsSuccess = isSuccess;
                this.Message = message;
            }
        }

        public class ReplyIntimateEvent : EventIntimate
        {
            public ReplyIntimateEvent(bool isSuccess, string message)
            {
                this.IsSuccess = isSuccess;
                this.Message = message;
            }
        }

        public class DismissIntimateEvent : EventIntimate
        {
            public DismissIntimateEvent(bool isSuccess, string message)
            {
                this.IsSuccess = isSuccess;
                this.Message = message;
            }
        }

        public class AddIntimateSlotEvent : EventIntimate
        {
            public AddIntimateSlotEvent(bool isSuccess, string message)
            {
                this.IsSuccess = isSuccess;
                this.Message = message;
            }
        }

        //收到亲密申请
        public class RecApplyEvent
        {
            /// <summary>
            /// Unlike the four result events, these push events do not derive from EventIntimate
            /// and carry no success flag or message. Each keeps the message object it was given.
            /// </summary>
            public Pb.IntimateApplyNotice Notice;
            public RecApplyEvent(Pb.IntimateApplyNotice no)
            {
                this.Notice = no;
            }
        }
        //收到亲密申请回复
        public class RecApplyRspEvent
        {
            /// <summary>
            /// This event and the other two around it wrap the same Pb.IntimateApplyNotice type, so
            /// the wrapper class is the only thing that tells them apart.
            /// </summary>
            public Pb.IntimateApplyNotice Notice;
            public RecApplyRspEvent(Pb.IntimateApplyNotice no)
            {
                this.Notice = no;
            }
        }

        //收到亲密解除
        public class RecDismissEvent
        {
            public Pb.IntimateApplyNotice Notice;
            public RecDismissEvent(Pb.IntimateApplyNotice no)
            {
                this.Notice = no;
            }
        }

        //收到变成亲密
        public class RecBeIntimateEvent
        {
            public Pb.IntimateFriendBC FriendBC;
            public RecBeIntimateEvent(Pb.IntimateFriendBC no)
            {
                this.FriendBC = no;
            }
        }
        //收到亲密情侣位为空
        public class RecIntimateSitChairEvent
        {
            public Pb.BroadcastIntimateSitChair IntimateSitChair;
            public RecIntimateSitChairEvent(Pb.BroadcastIntimateSitChair no)
            {
                this.IntimateSitChair = no;
            }
        }
        //收到情侣座位有亲密标示
        public class RecIntimateChairListEvent
        {
            public Pb.BroadcastIntimateChairList IntimateChairList;
            public RecIntimateChairListEvent(Pb.BroadcastIntimateChairList no)
            {
                this.IntimateChairList = no;
            }
        }
    }
}
