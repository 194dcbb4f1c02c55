using LibCore.Service;
using ServiceApi.Gift;
using ServiceApi.Gift.Bean;

namespace DrateZo.Pages.GiftModule
{
    /// <summary>
    /// 礼物明细: the gifts the user received and gave (the gift bills), each list loaded from the
    /// server when the window opens; GiftInShow/GiftOutShow say a list is empty.
    /// </summary>
    public class GiftDetailViewModel : Utils.CommonFenlemexViewModel
    {
        public AsyncObservableCollection<GiftBillInfo> GiftInDetail => SC.Get<IGiftService>().GetGiftSession().getGiftInDetail();

        public AsyncObservableCollection<GiftBillInfo> GiftOutDetail => SC.Get<IGiftService>().GetGiftSession().getGiftOutDetail();

        public GiftBillInfo GiftDetailInfo => SC.Get<IGiftService>().GetGiftSession().getGiftDetailInfo();

        public GiftDetailViewModel()
        {
            WindowSymbol = nameof(GiftDetailViewModel);
            SC.Get<IGiftService>().GetGiftBillInDetail();
            SC.Get<IGiftService>().GetGiftBillOutDetail();
        }

        public void CloseWindow()
        {
            RequestClose();
        }
    }
}
