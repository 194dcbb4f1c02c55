/*
 * Keeps the room owner's profile as bindable properties, each setter storing the value and then
 * raising a change notification under its own name. Icon is rewritten on read through
 * PathData.getHeadImgUrl, isRoomOwner tests an id against Id, and Clear returns every field to an
 * empty or zero value through the setters.
 */
using Pb;
using ServiceApi.Bean;
using ServiceApi.Utils;

namespace ServiceApi.Room.Session
{
    /// <summary>
    /// 房主信息
    /// </summary>
    public class RoomOwnerInfo : BaseBean
    {
        /// <summary>
        /// Name starts as null and only becomes an empty string after Clear.
        /// </summary>
        private string name;
        public string Name
        {
            get { return name; }
            // The string passed to NotifyPropertyChanged must match the property name, so renaming
            // a property means updating that string too.
            set { this.name = value; NotifyPropertyChanged("Name"); }
        }
        /// <summary>
        /// Holds the raw value as set; after Clear it is an empty string, which the getter still
        /// passes through getHeadImgUrl.
        /// </summary>
        private string icon;
        public string Icon
        {
            // The getter passes the stored icon through PathData.getHeadImgUrl with size argument
            // 4, so it does not return the raw value that was set.
            get { return PathData.getHeadImgUrl(icon, 4); }
            set { this.icon = value; NotifyPropertyChanged("Icon"); }
        }
        private long id;
        public long Id
        {
            get { return id; }
            set { this.id = value; NotifyPropertyChanged("Id"); }
        }
        private long id2;
        public long Id2
        {
            get { return id2; }
            set { this.id2 = value; NotifyPropertyChanged("Id2"); }
        }
        private long showId;
        public long ShowId
        {
            get { return showId; }
            set { this.showId = value; NotifyPropertyChanged("ShowId"); }
        }
        private int wealthLevel;
        public int WealthLevel
        {
            get { return wealthLevel; }
            set { this.wealthLevel = value; NotifyPropertyChanged("WealthLevel"); }
        }
        private int charmLevel;
        public int CharmLevel
        {
            get { return charmLevel; }
            set { this.charmLevel = value; NotifyPropertyChanged("CharmLevel"); }
        }
        private long flags;
        public long Flags
        {
            get { return flags; }
            set { this.flags = value; NotifyPropertyChanged("Flags"); }
        }
        private long flags2;
        public long Flags2
        {
            get { return flags2; }
            set { this.flags2 = value; NotifyPropertyChanged("Flags2"); }
        }

        /// <summary>
        /// Matches against Id only, not Id2 or ShowId.
        /// </summary>
        public bool isRoomOwner(long targetId)
        {
            // Because Clear sets Id to 0, isRoomOwner(0) returns true on a cleared instance.
            return targetId == Id;
        }
        /// <summary>
        /// Resets every field through its property so views are notified.
        /// </summary>
        public void Clear()
        {
            Name = "";
            Icon = "";
            Id = 0;
            Id2 = 0;
            ShowId = 0;
            WealthLevel = 0;
            CharmLevel = 0;
            Flags = 0;
            Flags2 = 0;
        }
    }
}
