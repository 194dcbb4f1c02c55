using System.Collections.ObjectModel;
using LibCore.Service;
using ServiceApi.Gift;
using ServiceApi.Gift.Bean;

namespace DrateZo.Pages.GiftModule
{
    /// <summary>
    /// 礼物说明: a window listing the room's gifts and gems with their prices and levels.
    /// </summary>
    public class GiftDetailViewModel : Utils.CommonFenlemexViewModel
    {
        public ObservableCollection<RoomGift> RoomGifts => SC.Get<IGiftService>().GetGiftSession().GetGiftInfo().GetRoomGifts();

        public ObservableCollection<RoomGift> GemstoneGifts => SC.Get<IGiftService>().GetGiftSession().GetGiftInfo().GetGemstoneGifts();

        public GiftDetailViewModel()
        {
            WindowSymbol = nameof(GiftDetailViewModel);
        }

        public void CloseWindow()
        {
            RequestClose();
        }
    }
}
