/*
 * Groups the greeting-related event payloads as nested classes. Each one keeps its values in
 * private fields set once by the constructor and exposes them only through getter methods. Unlike
 * the EventIM payloads, the stored values therefore cannot be replaced after creation.
 * GreetContentListChangeEvent carries no data, so its type alone is the message.
 */
using Pb;
using ServiceApi.IM.bean;
using Stylet;

namespace ServiceApi.IM.Event
{
    public class SayHelloEvent
    {
        public class EditGreetContentEvent 
        {
            /// <summary>
            /// Key of the quick word to edit; any int is accepted, and nothing here checks that
            /// such a key exists.
            /// </summary>
            private int QuickWordKey;

            public EditGreetContentEvent(int quick_word_key) 
            {
                QuickWordKey = quick_word_key;
            }

            public int GetQuickWordKey() 
            {
                return QuickWordKey;
            }
        }


        public class SelectGreetContentEvent
        {
            /// <summary>
            /// Key of the chosen quick word, stored the same way as in EditGreetContentEvent but
            /// read through its own getter.
            /// </summary>
            private int SelectQuickWordKey;

            public SelectGreetContentEvent(int select_quick_word_key)
            {
                SelectQuickWordKey = select_quick_word_key;
            }

            public int GetSelectQuickWordKey() 
            {
                return SelectQuickWordKey;
            }
        }

        public class GreetContentListChangeEvent
        {
 
        }

        public class AddGreetContentEvent
        {
            /// <summary>
            /// Id and Content travel together; Content may be null or empty because the constructor
            /// stores it unchecked.
            /// </summary>
            private int Id;
            private string Content;

            public AddGreetContentEvent(int id, string content)
            {
                Id = id;
                Content = content;
            }
            public int GetId() 
            {
                return Id;
            }
            public string GetContent()
            {
                return Content;
            }
        }
        public class DelGreetContentEvent
        {
            /// <summary>
            /// Carries only the id of the entry to remove, with no content.
            /// </summary>
            private int Id;
            public DelGreetContentEvent(int id)
            {
                Id = id;
            }
            public int GetId()
            {
                return Id;
            }
        }

        public class ReceiveGreetNoviceEvent
        {
            /// <summary>
            /// The field has no modifier, so it is private; GetNovice returns the same
            /// BroadcastNovice reference that was given to the constructor.
            /// </summary>
            BroadcastNovice mNovice;
            public ReceiveGreetNoviceEvent(BroadcastNovice novice) 
            {
                mNovice = novice;
            }

            public BroadcastNovice GetNovice() 
            {
                return mNovice;
            }
        }
        public class ReceiveGreetNoticeEvent
        {
            BroadcastGreet mNotice;
            public ReceiveGreetNoticeEvent(BroadcastGreet notice)
            {
                mNotice = notice;
            }
            /// <summary>
            /// The accessor is named GetNovice, as in ReceiveGreetNoviceEvent, but it returns the
            /// BroadcastGreet given to this constructor.
            /// </summary>
            public BroadcastGreet GetNovice()
            {
                return mNotice;
            }
        }
    }
}
