/*
 * Holds the gift data that GiftService fills: a private Data object grouping gift info and
 * new-user gift info, plus the income and consume bill lists and a shared GiftBillInfo that
 * carries their display flags. The getters return the stored instances, so callers change session
 * state directly through them.
 */
using ServiceApi.Gift;
using ServiceApi.Gift.Bean;
using ServiceApi.Gift.Session;

namespace ServiceImpl.Gift
{
    public class GiftSession : IGiftSession
    {
        private Data data;
        public AsyncObservableCollection<GiftBillInfo> GiftDetailInList = new AsyncObservableCollection<GiftBillInfo>();
        public AsyncObservableCollection<GiftBillInfo> GiftDetailOutList = new AsyncObservableCollection<GiftBillInfo>();
        public GiftBillInfo GiftDetailInfo = new GiftBillInfo();
        public GiftSession()
        {
            Reset();
        }

        private void Reset()
        {
            // The constructor is the only caller, so this branch creates Data. The clearing branch
            // empties both parts in place but leaves the bill lists and GiftDetailInfo untouched.
            if (data == null)
            {
                data = new Data();
            }
            else
            {
                data.giftInfo.Clear();
                data.newUserGiftInfo.Clear();
            }
        }

        /// <summary>
        /// Groups the two parts that Reset clears together.
        /// </summary>
        class Data
        {
            public GiftInfo giftInfo = new GiftInfo();
            public NewUserInfo newUserGiftInfo = new NewUserInfo();
        }

        public GiftInfo GetGiftInfo()
        {
            return data.giftInfo;
        }

        public NewUserInfo GetNewUserInfo()
        {
            return data.newUserGiftInfo;
        }

        public AsyncObservableCollection<GiftBillInfo> getGiftInDetail()
        {
            return GiftDetailInList;
        }

        public AsyncObservableCollection<GiftBillInfo> getGiftOutDetail()
        {
            return GiftDetailOutList;
        }

        public GiftBillInfo getGiftDetailInfo()
        {
            return GiftDetailInfo;
        }
    }
}
