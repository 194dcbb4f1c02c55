/*
 * Carries the parameters of one room entry: the room id, password, a rejoin flag, and a follow id,
 * name and type. Setters return void, so each value needs its own statement. Nothing here checks
 * ids or raises notifications.
 */
namespace ServiceApi.Room.Bean
{
    public class RoomTicket
    {
        /// <summary>
        /// The numeric fields start at 0 and mIsRejoin starts false. mPassword and mFollowName
        /// start as "", so their getters return non-null until null is assigned.
        /// </summary>
        private long mRoomId;
        private string mPassword = "";
        private bool mIsRejoin;

        private long mFollowId;
        private string mFollowName = "";
        private int mFollowType;//跟着进入的类型

        public void setRoomId(long roomId)
        {
            this.mRoomId = roomId;
        }



        public long getRoomId()
        {
            return mRoomId;
        }

        public string getPassword()
        {
            return mPassword;
        }

        public void setPassword(string password)
        {
            this.mPassword = password;
        }

        public bool isRejoin()
        {
            return mIsRejoin;
        }

        public void setIsRejoin(bool isRejoin)
        {
            this.mIsRejoin = isRejoin;
        }

        public long getFollowId()
        {
            return mFollowId;
        }

        public void setFollowId(long followId)
        {
            this.mFollowId = followId;
        }

        public string getFollowName()
        {
            return mFollowName;
        }

        public void setFollowName(string followName)
        {
            this.mFollowName = followName;
        }

        public int getFollowType()
        {
            return mFollowType;
        }

        public void setFollowType(int followType)
        {
            this.mFollowType = followType;
        }
    }
}
