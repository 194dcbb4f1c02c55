/*
 * Describes one entry in the home page room list as a data object that raises change
 * notifications. Each property keeps its value in a private field. Every set then passes the
 * property's own name to NotifyPropertyChanged, even when the new value equals the old one. The
 * name strings are written by hand, so renaming a property means updating its string too.
 */
using ServiceApi.Bean;

namespace ServiceApi.Hall.bean
{
    //主页房间列表
    public class HallRoomItem : BaseBean
    {
        //房间名称
        private string name;
        //圈子房间ID
        private long roomID;
        //圈子会话ID
        private long roomID2;
        //人气
        private string people;
        //封面
        private string head_image;
        //排行ICON
        private string ranking_image;
        //边框
        private string frame_image;
        //皇冠ICON
        private string crown_image;
        //人气ICON
        private string people_image;
        //房间类型
        private int roomType;
        //房间热度
        private int roomHeat;
        public string Name
        {
            get { return name; }
            set { name = value; NotifyPropertyChanged("Name"); }
        }
        /// <summary>
        /// RoomID and RoomID2 are separate long ids with separate notifications, and setting one
        /// leaves the other untouched.
        /// </summary>
        public long RoomID
        {
            get { return roomID; }

            set { roomID = value; NotifyPropertyChanged("RoomID"); }

        }

        public long RoomID2
        {
            get { return roomID2; }

            set { roomID2 = value; NotifyPropertyChanged("RoomID2"); }
        }
        /// <summary>
        /// People is kept as a string rather than a number, so the setter stores whatever text it
        /// is given.
        /// </summary>
        public string People
        {
            get { return people; }

            set { people = value; NotifyPropertyChanged("People"); }
        }
        public string Head_image
        {
            get { return head_image; }

            set { head_image = value; NotifyPropertyChanged("Head_image"); }
        }

        public string Ranking_image
        {
            get { return ranking_image; }

            set { ranking_image = value; NotifyPropertyChanged("Ranking_image"); }
        }

        public string Frame_image
        {
            get { return frame_image; }

            set { frame_image = value; NotifyPropertyChanged("Frame_image"); }
        }

        public string Crown_image
        {
            get { return crown_image; }

            set { crown_image = value; NotifyPropertyChanged("Crown_image"); }
        }

        public string People_image
        {
            get { return people_image; }

            set { people_image = value; NotifyPropertyChanged("People_image"); }
        }

        /// <summary>
        /// RoomType holds a bare int, and nothing here limits it to the codes defined in
        /// HallRoomItemType.
        /// </summary>
        public int RoomType
        {
            get { return roomType; }

            set { roomType = value; NotifyPropertyChanged("RoomType"); }
        }

        public int RoomHeat
        {
            get { return roomHeat; }

            set { roomHeat = value; NotifyPropertyChanged("RoomHeat"); }
        }
    }
}
