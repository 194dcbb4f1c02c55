/*
 * Collects room settings (name, password, greeting, category and RoomPattern) through get and set
 * methods. Each setter returns the same instance so calls can be chained, as in new
 * RoomSettingBean().setRoomName(n).setRoomPsw(p). The class does not derive from BaseBean and
 * raises no change notifications.
 */
using Pb;
using ServiceApi.Bean;

namespace ServiceApi.Room.Bean
{
    public class RoomSettingBean
    {
        /// <summary>
        /// Unset fields keep their defaults: null for the three strings, 0 for the category and the
        /// enum's zero value for the pattern.
        /// </summary>
        private string mRoomName;
        private string mRoomPsw;
        private string mRoomGreeting;
        private int mRoomCategory;
        private RoomPattern mRoomPattern;

        public string getRoomName()
        {
            return mRoomName;
        }

        public RoomSettingBean setRoomName(string roomName)
        {
            this.mRoomName = roomName;
            return this;
        }

        public string getRoomPsw()
        {
            return mRoomPsw;
        }

        public RoomSettingBean setRoomPsw(string roomPsw)
        {
            this.mRoomPsw = roomPsw;
            return this;
        }


        public string getRoomGreeting()
        {
            return mRoomGreeting;
        }

        public RoomSettingBean setRoomGreeting(string roomGreeting)
        {
            this.mRoomGreeting = roomGreeting;
            return this;
        }

        public int getRoomCategory() // 标签 category
        {
            return mRoomCategory;
        }

        public RoomSettingBean setRoomCategory(int roomCategory)
        {
            this.mRoomCategory = roomCategory;
            return this;
        }

        public RoomPattern getRoomPattern()
        {
            return mRoomPattern;
        }

        public RoomSettingBean setRoomPattern(RoomPattern roomPattern)
        {
            this.mRoomPattern = roomPattern;
            return this;
        }
    }
}
