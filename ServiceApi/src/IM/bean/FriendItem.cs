/*
 * Holds one contact entry: names, avatar, signature, sex, user id, friend type, a room id and two
 * display flags. Every setter stores its value and then passes the property's name to
 * NotifyPropertyChanged. Head is the only property whose getter returns something other than its
 * field, because it maps the stored value through PathData. CompareTo orders entries by RoomId
 * alone, so sorting a list of them groups the entries by room.
 */
using System;
using ServiceApi.Bean;
using ServiceApi.Utils;
using Stylet;

namespace ServiceApi.IM.bean
{
    public class FriendItem : BaseBean, IComparable
    {
        /// <summary>
        /// These hold raw strings; only head is transformed, and only when it is read.
        /// </summary>
        private string name, alias, head, sign;

        private int sex;
        private long id;

        /// <summary>
        /// Kept as a plain int with no range check, so any value the caller supplies is stored and
        /// reported.
        /// </summary>
        private int friendType;

        private long roomId;

        // 是否显示群聊选择
        private bool isInRoom;

        private bool isOnLine;


        /**昵称*/
        public string Name
        {
            get => name;
            set
            {
                name = value;
                NotifyPropertyChanged("Name");
            }
        }

        /**备注名*/
        public string Alias
        {
            get => alias;
            set
            {
                alias = value;
                NotifyPropertyChanged("Alias");
            }
        }

        /**性别*/
        public int Sex
        {
            get => sex;
            set
            {
                sex = value;
                NotifyPropertyChanged("Sex");
            }
        }

        /**头像*/
        public string Head
        {
            // Returns PathData.getHeadImgUrl applied to the stored value, not the stored value
            // itself, unless that is already a pack address. The setter keeps the raw value.
            get => head != null && head.StartsWith("pack://") ? head : PathData.getHeadImgUrl(head, 4);

            // The setter stores whatever it is given, so reading Head back can return a different
            // string. Copy the avatar between items through its source value, not through this
            // getter.
            set
            {
                head = value;
                NotifyPropertyChanged("Head");
            }
        }

        /**用户签名*/
        public string Sign
        {
            get => sign;
            set
            {
                sign = value;
                NotifyPropertyChanged("Sign");
            }
        }

        /**用户U-ID*/
        public long Id
        {
            get => id;
            set
            {
                id = value;
                NotifyPropertyChanged("Id");
            }
        }

        /**是否已经是好友*/
        public int FriendType
        {
            get => friendType;
            set
            {
                friendType = value;
                NotifyPropertyChanged("FriendType");
            }
        }

        /**群聊ID*/
        public long RoomId
        {
            get => roomId;
            set
            {
                roomId = value;
                NotifyPropertyChanged("RoomId");
            }
        }

        public bool IsInRoom
        {
            get => isInRoom;
            set
            {
                isInRoom = value;
                NotifyPropertyChanged("IsInRoom");
            }
        }

        public bool IsOnLine
        {
            get => isOnLine;
            set
            {
                isOnLine = value;
                NotifyPropertyChanged("IsOnLine");
            }
        }

        /// <summary>
        /// Returns 1 when this RoomId is larger, -1 when it is smaller, otherwise 0.
        /// A null argument throws NullReferenceException and a non-FriendItem throws
        /// InvalidCastException.
        /// </summary>
        public int CompareTo(object obj)
        {
            // The cast is done once per comparison, so a null or foreign object fails here before
            // any result is returned. For example, RoomId 7 against 3 returns 1 on this line.
            if (RoomId > ((FriendItem) obj).RoomId) return 1;
            if (RoomId < ((FriendItem) obj).RoomId) return -1;

            // Entries with the same RoomId, such as two entries with RoomId 0, compare as equal.
            // List.Sort is unstable, so it may change their order relative to each other.
            return 0;
        }
    }
}
