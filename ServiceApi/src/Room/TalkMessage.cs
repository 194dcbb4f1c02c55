/*
 * Holds one room chat message as a bindable object: every property stores its value in a private
 * field and then calls the inherited NotifyPropertyChanged with a name string. The class has no
 * logic of its own; the code that fills it decides what Type, IntoType, Flags and the ids mean.
 */
using ServiceApi.Bean;
using ServiceApi.Room.Bean;
using System;

namespace ServiceApi.Room
{
    public class TalkMessage : BaseBean
    {
        private string content;
        private bool isPrivate;
        private string name;
        private Talk data;
        private int type;
        private int intoType;
        private long id;
        private long id2;
        private long flags;
        private long flags2;
        private long timeStamp;
        /// <summary>
        /// Stays DateTime.MinValue until ReceiveMsgTime is set, just as the numeric fields stay 0
        /// and the strings null.
        /// </summary>
        private DateTime receiveMsgTime;
        private long delayTime;
        private Pb.RoomPattern roomPattern;

        /// <summary>
        /// Each setter assigns the field before notifying, so a listener that reads the property
        /// during the notification sees the new value; it notifies even when the value is
        /// unchanged.
        /// </summary>
        public string Content { get => content; set { content = value; NotifyPropertyChanged("Content"); } }
        public bool IsPrivate { get => isPrivate; set { isPrivate = value; NotifyPropertyChanged("IsPrivate"); } }
        public string Name { get => name; set { name = value; NotifyPropertyChanged("Name"); } }
        public Talk Data { get => data; set { data = value; NotifyPropertyChanged("Data"); } }
        public int Type { get => type; set { type = value; NotifyPropertyChanged("Type"); } }
        public int IntoType { get => intoType; set { intoType = value; NotifyPropertyChanged("IntoType"); } }
        public long Id { get => id; set { id = value; NotifyPropertyChanged("Id"); } }
        public long Id2 { get => id2; set { id2 = value; NotifyPropertyChanged("Id2"); } }
        public long Flags { get => flags; set { flags = value; NotifyPropertyChanged("Flags"); } }
        public long Flags2 { get => flags2; set { flags2 = value; NotifyPropertyChanged("Flags2"); } }
        public long TimeStamp { get => timeStamp; set { timeStamp = value; NotifyPropertyChanged("TimeStamp"); } }
        public DateTime ReceiveMsgTime { get => receiveMsgTime; set { receiveMsgTime = value; NotifyPropertyChanged("ReceiveMsgTime"); } }
        public long DelayTime { get => delayTime; set { delayTime = value; NotifyPropertyChanged("DelayTime"); } }
        public Pb.RoomPattern RoomPattern { get => roomPattern; set { roomPattern = value; NotifyPropertyChanged("roomPattern"); } }
    }
}
