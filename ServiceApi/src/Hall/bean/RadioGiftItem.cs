/*
 * Bindable record of one gift given, built from a GiveGift protobuf message. It copies sender,
 * receiver, room, gift and time fields, resolves both head images through PathData.getHeadImgUrl
 * with argument 0, and derives Is_lock from the room password. Every setter raises
 * NotifyPropertyChanged with its property name, including the assignments made in the constructor.
 * Type is not set by the constructor and stays 0 until assigned.
 */
using Pb;
using ServiceApi.Bean;
using ServiceApi.Utils;
using Stylet;
using System;

namespace ServiceApi.Hall.bean
{
    public class RadioGiftItem : BaseBean
    {
        /// <summary>
        /// A null gift throws NullReferenceException on the first field read.
        /// </summary>
        public RadioGiftItem(GiveGift gift)
        {
            Send_id = gift.SendId;
            Send_name = gift.SendName;
            // Argument 0 is used here, while GiftDataUtils passes 4 for broadcast avatars.
            Send_icon = PathData.getHeadImgUrl(gift.SendIcon, 0);
            Send_sex = gift.SendSex;

            Recv_id = gift.RecvId;
            Recv_name = gift.RecvName;
            Recv_icon = PathData.getHeadImgUrl(gift.RecvIcon, 0);
            Recv_sex = gift.RecvSex;

            Room_id = gift.RoomId;
            Room_pwd = gift.RoomPwd;

            Gift_id = gift.GiftId;
            Gift_num = gift.GiftNum;

            // The creation time is copied as a raw long, with no conversion.
            Create_time = gift.CreateTime;
            Gold = gift.Gold;
            // A null or empty password gives false; for example, "" → unlocked, while any
            // non-empty text → locked.
            if (string.IsNullOrEmpty(Room_pwd))
            {
                Is_lock = false;
            }
            else
            {
                Is_lock = true;
            }

        }
        long send_id;

        public long Send_id
        {
            get { return send_id; }
            set { send_id = value;
            NotifyPropertyChanged("Send_id");
            }
        }
        string send_name;

        public string Send_name
        {
            get { return send_name; }
            set { send_name = value;
            NotifyPropertyChanged("Send_name");
            }
        }
        string send_icon;

        public string Send_icon
        {
            get { return send_icon; }
            set { send_icon = value;
            NotifyPropertyChanged("Send_icon");
            }
        }

        SexType send_sex;

        public SexType Send_sex
        {
            get { return send_sex; }
            set { send_sex = value;
            NotifyPropertyChanged("Send_sex");
            }
        }

        long recv_id;

        public long Recv_id
        {
            get { return recv_id; }
            set { recv_id = value;
            NotifyPropertyChanged("Recv_id");
            }
        }

        string recv_name;

        public string Recv_name
        {
            get { return recv_name; }
            set { recv_name = value;
            NotifyPropertyChanged("Recv_name");
            }
        }

        string recv_icon;

        public string Recv_icon
        {
            get { return recv_icon; }
            set { recv_icon = value;
            NotifyPropertyChanged("Recv_icon");
            }
        }

        SexType recv_sex;

        public SexType Recv_sex
        {
            get { return recv_sex; }
            set { recv_sex = value;
            NotifyPropertyChanged("Recv_sex");
            }
        }

        long room_id;

        public long Room_id
        {
            get { return room_id; }
            set { room_id = value;
            NotifyPropertyChanged("Room_id");
            }
        }

        string room_pwd;

        /// <summary>
        /// Setting this later does not update Is_lock, which is computed only in the constructor.
        /// </summary>
        public string Room_pwd
        {
            get { return room_pwd; }
            set { room_pwd = value;
            NotifyPropertyChanged("Room_pwd");
            }
        }

        int gift_id;

        public int Gift_id
        {
            get { return gift_id; }
            set { gift_id = value;
            NotifyPropertyChanged("Gift_id");
            }
        }

        int gift_num;

        public int Gift_num
        {
            get { return gift_num; }
            set { gift_num = value;
            NotifyPropertyChanged("Gift_num");
            }
        }

        long create_time;

        public long Create_time
        {
            get { return create_time; }
            set { create_time = value;
            NotifyPropertyChanged("Create_time");
            }
        }


        int gold;

        public int Gold
        {
            get { return gold; }
            set { gold = value;
            NotifyPropertyChanged("Gold");
            }
        }

        bool is_lock;

        /// <summary>
        /// Can also be set on its own, independently of Room_pwd.
        /// </summary>
        public bool Is_lock
        {
            get { return is_lock; }
            set { is_lock = value;
            NotifyPropertyChanged("Is_lock");
            }
        }

        int type;

        /// <summary>
        /// No value is assigned in this class, so it reads 0 until a caller sets it.
        /// </summary>
        public int Type
        {
            get { return type; }
            set { type = value;
            NotifyPropertyChanged("Type");
            }
        }
    }
}
