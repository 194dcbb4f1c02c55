/*
 * Holds the identity and display state of the current room as bindable properties, each setter
 * raising NotifyPropertyChanged with its own name. Helper methods derive whether the room has a
 * password and whether the logged-in user owns it. Clear restores the listed fields to their empty
 * defaults for reuse.
 */
using LibCore;
using LibCore.Network;
using LibCore.Service;
using Pb;
using ServiceApi.Bean;
using ServiceApi.User;

namespace ServiceApi.Room.Session
{
    /// <summary>
    /// 房间基本信息
    /// </summary>
    public class RoomBaseInfo : BaseBean
    {
        #region 成员变量
        /// <summary>
        /// String fields start as "" rather than null, which is also the value Clear writes back.
        /// </summary>
        private string roomName = "";
        /// <summary>
        /// 房间名
        /// </summary>
        public string RoomName
        {
            get { return roomName; }
            set { this.roomName = value; NotifyPropertyChanged("RoomName"); }
        }

        private string roomGreeting = "";
        /// <summary>
        /// 欢迎每一位迁入本教室的同学，现在开课了
        /// </summary>
        public string RoomGreeting
        {
            get { return roomGreeting; }
            set { this.roomGreeting = value; NotifyPropertyChanged("RoomGreeting"); }
        }

        private string password = "";
        /// <summary>
        /// 房间密码
        /// </summary>
        public string Password
        {
            get { return password; }
            set { this.password = value; NotifyPropertyChanged("Password"); }
        }

        /// <summary>
        /// RoomId also serves as the ownership key, because isRoomOwner compares it with the
        /// logged-in user's profile Id.
        /// </summary>
        private long roomId = 0;
        /// <summary>
        /// 房间ID
        /// </summary>
        public long RoomId
        {
            get { return roomId; }
            set { this.roomId = value; NotifyPropertyChanged("RoomId"); }
        }

        private long roomId2 = 0;
        /// <summary>
        /// Room2Id
        /// </summary>
        public long RoomId2
        {
            get { return roomId2; }
            set { this.roomId2 = value; NotifyPropertyChanged("RoomId2"); }
        }

        private long showId = 0;
        /// <summary>
        /// 房间VID/RoomShowId
        /// </summary>
        public long ShowId
        {
            get { return showId; }
            set { this.showId = value; NotifyPropertyChanged("ShowId"); }
        }

        private uint viewerNum = 0;

        /// <summary>
        /// 观众数量
        /// </summary>
        public uint ViewerNum
        {
            get { return viewerNum; }
            set { this.viewerNum = value; NotifyPropertyChanged("ViewerNum"); }
        }

        private int _Heat = 0;
        /// <summary>
        /// 热度 
        /// </summary>
        public int Heat
        {
            get { return _Heat; }
            set { this._Heat = value; NotifyPropertyChanged("Heat"); }
        }

        private RoomPattern roomPattern;
        /// <summary>
        /// 房间模式
        /// </summary>
        public RoomPattern RoomPattern
        {
            get { return roomPattern; }
            set { this.roomPattern = value; NotifyPropertyChanged("RoomPattern"); }
        }

        private RoomAdminType adminType;
        /// <summary>
        /// 管理类型
        /// </summary>
        public RoomAdminType AdminType
        {
            get { return adminType; }
            set { this.adminType = value; NotifyPropertyChanged("AdminType"); }
        }

        /// <summary>
        /// RtGuild is both the initial value and the value Clear restores.
        /// </summary>
        private RoomType type = RoomType.RtGuild;
        /// <summary>
        /// 房间类型
        /// </summary>
        public RoomType Type
        {
            get { return type; }
            set { this.type = value; NotifyPropertyChanged("Type"); }
        }

        private AgodaKey agodaKey;
        /// <summary>
        /// agoda key
        /// </summary>
        public AgodaKey AgodaKey
        {
            get { return agodaKey; }
            set { this.agodaKey = value; NotifyPropertyChanged("AgodaKey"); }
        }

        private int category = 0;
        /// <summary>
        /// 房间主播的分类 
        /// </summary>
        public int Category
        {
            get { return category; }
            set { this.category = value; NotifyPropertyChanged("Category"); }
        }

        private string reception = "";
        /// <summary>
        /// 接待说明
        /// </summary>
        public string Reception
        {
            get { return reception; }
            set { this.reception = value; NotifyPropertyChanged("Reception"); }
        }

        private string notice = "";
        /// <summary>
        /// 房间公告
        /// </summary>
        public string Notice
        {
            get { return notice; }
            set { this.notice = value; NotifyPropertyChanged("Notice"); }
        }

        private string labelUrl = "";
        /// <summary>
        /// 房间标签也
        /// </summary>
        public string LabelUrl
        {
            // The getter prepends NetworkConfigure.CDN to the stored value, while the setter
            // stores the raw value. Setting "a.png" therefore reads back as CDN + "a.png". After
            // Clear the getter returns the CDN prefix alone, not an empty string.
            get { return NetworkConfigure.CDN + labelUrl; }
            set { this.labelUrl = value; NotifyPropertyChanged("LabelUrl"); }
        }

        /// <summary>
        /// 在线状态
        /// </summary>
        private bool isOnline = false;

        public bool IsOnline
        {
            get { return isOnline; }
            set { this.isOnline = value; NotifyPropertyChanged("IsOnline"); }
        }
        #endregion

        /// <summary>
        /// 是否有密码
        /// </summary>
        /// <returns></returns>
        public bool hasPassword()
        {
            // Both null and "" count as no password, so Clear, which sets "", makes this return
            // false.
            return !string.IsNullOrEmpty(Password);
        }

        /// <summary>
        /// 判断是否是房主
        /// </summary>
        /// <returns></returns>
        public bool isRoomOwner()
        {
            // The room counts as owned when the master profile Id from the user session equals
            // RoomId. Any object in that chain that returns null makes this throw instead of
            // returning false.
            return SC.Get<IUserService>().getUserSession().GetMasterProfile().Id == RoomId;
        }

        /// <summary>
        /// Every reset goes through a property setter, so each bound view gets a change
        /// notification. RoomPattern falls back to RpGame and AdminType to RatNormal.
        /// </summary>
        public void Clear()
        {
            RoomName = "";
            RoomGreeting = "";
            Password = "";
            RoomId = 0;
            RoomId2 = 0;
            ShowId = 0;
            ViewerNum = 0;
            RoomPattern = RoomPattern.RpGame;
            AdminType = RoomAdminType.RatNormal;
            Type = RoomType.RtGuild;
            AgodaKey = null;
            Category = 0;
            Reception = "";
            Notice = "";
            LabelUrl = "";
            IsOnline = false;
        }
    }
}
