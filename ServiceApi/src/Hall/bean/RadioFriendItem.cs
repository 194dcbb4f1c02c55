/*
 * Holds one broadcast entry: the sender's name, id, icon, sex and levels, the broadcast text, ids,
 * timing values, a gold amount and an attached gift. Each property stores into its private field
 * and then raises NotifyPropertyChanged with the property's own name. There is no check for an
 * unchanged value.
 */
using Pb;
using ServiceApi.Bean;
using System;

namespace ServiceApi.Hall.bean
{
    public class RadioFriendItem : BaseBean
    {
        private string name;
        private long player_id;
        private string icon;
        private SexType sex;
        private int wealth_level;
        private string broadcast_content;
        private long id2;
        private long room_id;
        private int charm_level;
        private int show_time;
        private int protect_time;
        private int gold;
        private long radioHeadTiem;
        private RadioGiftItem radioGift;

        public string Name
        {
            get { return name; }

            set { name = value; NotifyPropertyChanged("Name"); }
        }

        public long Player_id
        {
            get { return player_id; }

            set { player_id = value; NotifyPropertyChanged("Player_id"); }
        }

        public string Icon
        {
            get { return icon; }

            set { icon = value; NotifyPropertyChanged("Icon"); }
        }

        public SexType Sex
        {
            get { return sex; }

            set { sex = value; NotifyPropertyChanged("Sex"); }
        }

        public int Wealth_level
        {
            get { return wealth_level; }

            set { wealth_level = value; NotifyPropertyChanged("Wealth_level"); }
        }

        /// <summary>
        /// This is declared as String, which is the same type as the string used by the other
        /// properties.
        /// </summary>
        public String Broadcast_content
        {
            get { return broadcast_content; }

            set { broadcast_content = value; NotifyPropertyChanged("Broadcast_content"); }
        }

        /// <summary>
        /// Id2 and Room_id are two distinct long ids, and each raises its own change notification.
        /// </summary>
        public long Id2
        {
            get { return id2; }

            set { id2 = value; NotifyPropertyChanged("Id2"); }
        }

        public long Room_id
        {
            get { return room_id; }

            set { room_id = value; NotifyPropertyChanged("Room_id"); }
        }

        public int Charm_level
        {
            get { return charm_level; }

            set { charm_level = value; NotifyPropertyChanged("Charm_level"); }
        }

        /// <summary>
        /// Show_time and Protect_time are plain ints, and this class does not fix their unit.
        /// </summary>
        public int Show_time
        {
            get { return show_time; }

            set { show_time = value; NotifyPropertyChanged("Show_time"); }
        }

        public int Protect_time
        {
            get { return protect_time; }

            set { protect_time = value; NotifyPropertyChanged("Protect_time"); }
        }

        public int Gold
        {
            get { return gold; }

            set { gold = value; NotifyPropertyChanged("Gold"); }
        }

        /// <summary>
        /// The property is RadioHeadTiemd while its field is radioHeadTiem. The string passed
        /// matches the property name, so keep the two in step when renaming.
        /// </summary>
        public long RadioHeadTiemd
        {
            get { return radioHeadTiem; }

            set { radioHeadTiem = value; NotifyPropertyChanged("RadioHeadTiemd"); }
        }

        /// <summary>
        /// This setter runs only when the whole RadioGiftItem reference is replaced. Changes made
        /// inside that item do not raise RadioGift here.
        /// </summary>
        public RadioGiftItem RadioGift
        {
            get { return radioGift; }

            set { radioGift = value; NotifyPropertyChanged("RadioGift"); }
        }
    }
}
