/*
 * Carries the values needed to enter a room (room id, follow id and name, follow source and an
 * exception flag) through plain getter and setter pairs with no validation or logic.
 */
namespace ServiceApi.Room
{
    /// <summary>
    /// 进入房间参数
    /// </summary>
    public class EnterRoomParam
    {
        private long mRoomId;//房间Id
        private long mFollowId;//关注码
        private string mFollowName;//关注昵称
        /// <summary>
        /// Starts false; nothing in this class changes it except setException.
        /// </summary>
        private bool mIsException;//状态是否异常,防止多次进入房间的异常处理
        /// <summary>
        /// An unset instance reads 0 here, which equals RoomConstant.DEFAULT_FOLLOW_TYPE;
        /// SAY_HELLO_FOLLOW_TYPE is 1.
        /// </summary>
        private int mFollowType;//从哪里关注
        public long getRoomId()
        {
            return mRoomId;
        }

        public void setRoomId(long roomId)
        {
            mRoomId = roomId;
        }

        public long getFollowId()
        {
            return mFollowId;
        }

        public void setFollowId(long followId)
        {
            mFollowId = followId;
        }

        public string getFollowName()
        {
            return mFollowName;
        }

        public void setFollowName(string followName)
        {
            mFollowName = followName;
        }

        public bool isException()
        {
            return mIsException;
        }

        public void setException(bool exception)
        {
            mIsException = exception;
        }

        public int getFollowType()
        {
            return mFollowType;
        }

        public void setFollowType(int followType)
        {
            mFollowType = followType;
        }

    }
}
