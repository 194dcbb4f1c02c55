/*
 * Holds the app information shared by the app managers, kept in a private Data object that is
 * created once.
 */
using ServiceApi.App;

namespace ServiceImpl.App
{
    public class AppSession : IAppSession
    {
        public AppSession()
        {
            reset();
        }
        public void reset()
        {
            if (mData == null)
            {
                mData = new Data();
            }
            else
            {
                // Clearing in place keeps the AppInfo instance that callers got from GetAppInfo
                // valid after a reset.
                mData.appInfo.Clear();
            }
        }

        public AppInfo GetAppInfo()
        {
            return mData.appInfo;
        }
        private Data mData;
        class Data
        {
            public AppInfo appInfo { get; set; } = new AppInfo();
        }
    }
}
