/*
 * Defines nested message classes for the IM layer, each of which only holds the values passed to
 * its constructor, in public fields. None of them has any behaviour, and nothing here sends or
 * receives them, so they are plain payloads. LoadFriendFinish carries no data, so its type alone
 * is the message.
 */
using Pb;
using ServiceApi.IM.bean;
using Stylet;

namespace ServiceApi.IM.Event
{
    public class EventIM
    {

        /// <summary>
        /// 加载好友列表完成消息,在此消息后，收到的联系人变化才会回调
        /// </summary>
        public class LoadFriendFinish { }

        /// <summary>
        /// 好友关系修改事件
        /// </summary>
        public class ModifyFriendShipEvent
        {
            /// <summary>
            /// These public fields stay writable after construction, so any code holding the event
            /// can change what later readers see.
            /// </summary>
            public OperType OperType;
            public Friender Friender;
            public ModifyFriendShipEvent(OperType type, Friender f)
            {
                OperType = type;
                Friender = f;
            }
        }

        /// <summary>
        /// 获得焦点消息
        /// </summary>
        public class FocusInRoomChatEvent
        {
            public bool IsOperater;
            public long Id;
            public string Name;
            public FocusInRoomChatEvent(bool isOper, long id, string name)
            {
                IsOperater = isOper;
                Id = id;
                Name = name;
            }
        }


        /// <summary>
        ///收到消息后修改chatlist(好友展示，房间那边还未展示)
        /// </summary>
        public class RevMessageEvent
        {
            public string Id;
            public Conversation Conv;
            public RevMessageEvent(Conversation conv)
            {
                // Id is copied from conv.conv_id once, here, so a later reassignment of
                // conv.conv_id does not change Id. A null conv throws NullReferenceException on
                // this line.
                this.Id = conv.conv_id;
                this.Conv = conv;
            }
        }

        /// <summary>
        /// Unlike RevMessageEvent, this class keeps only the conversation and reads nothing from
        /// it, so a null conv is stored as it is.
        /// </summary>
        public class RevGreetEvent 
        {
            public Conversation Conv;
            public RevGreetEvent(Conversation conv)
            {
                this.Conv = conv;
            }
        }

        /// <summary>
        /// 处理房间会话 房间名 修改ui显示
        /// </summary>
        public class RoomChangeInChatEvent {
            public Conversation Conv;
            public RoomChangeInChatEvent(Conversation conv)
            {
                this.Conv = conv;
            }
        }

        public class OrderMsgNum
        {
            /// <summary>
            /// Holds the count passed in unchanged, with no range check, so zero or negative values
            /// pass through.
            /// </summary>
            public long m_OrderMsg;
            public OrderMsgNum(long Num)
            {
                m_OrderMsg = Num;
            }
        }

    }


}
