using ServiceApi.Intimate;
using ServiceApi.Intimate.Bean;

namespace ServiceImpl.Intimate
{
    /// <summary>
    /// 亲密相关 request 响应
    /// </summary>
    public class IntiSession : IIntiSession
    {
        /// <summary>
        /// Replaced only in reset; everywhere else it is changed in place so bindings stay valid.
        /// </summary>
        private AsyncObservableCollection<IntiFriendBean> mIntimateFriends;

        /// <summary>
        /// Set from the signed-in user's own list, and 0 once its slots are filled.
        /// </summary>
        public int mIntimateFriendEmtpySlot;//空槽位
        public int mIntimateFriendAllSlot;//全部槽位
        public IntiSession()
        {
            reset();
        }

        public void reset()
        {
            mIntimateFriends = new AsyncObservableCollection<IntiFriendBean>();
            mIntimateFriendAllSlot = 0;
            mIntimateFriendEmtpySlot = 0;
        }

        public AsyncObservableCollection<IntiFriendBean> getSelfIntimateFriend()
        {
            return mIntimateFriends;
        }

        public int getIntimateFriendSlot()
        {
            return mIntimateFriendAllSlot;
        }

        public int getIntimateFriendEmptySlot()
        {
            return mIntimateFriendEmtpySlot;
        }


    }

}
