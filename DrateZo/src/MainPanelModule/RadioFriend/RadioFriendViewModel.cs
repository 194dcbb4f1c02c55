using DrateZo.Pages.BaseModule;
using DrateZo.Pages.BaseModule.Browser;
using DrateZo.Pages.BaseModule.Widget.CustomToast;
using DrateZo.Utils;
using LibCore.Network;
using LibCore.Service;
using LibCoreUtils.Utils;
using ServiceApi.Hall;
using ServiceApi.Hall.bean;

namespace DrateZo.Pages.MainPanelModule.RadioFriend
{
    /// <summary>
    /// The tabs of the radio-friend window, in their order in RadioFriendView.
    /// </summary>
    public enum RadioIndex
    {
        RadioFriend = 0,
        Ranking = 1,
        WeekStar = 2,
        Find = 3,
    }

    /// <summary>
    /// The one radio-friend window: the radio-friend feed with its gifts and the send box, and the
    /// ranking, week-star and find pages. Callers pick the tab with setIndex before showing it.
    /// </summary>
    internal class RadioFriendViewModel : CommonFenlemexViewModel
    {
        public static RadioFriendViewModel getInstance()
        {
            return Singleton<RadioFriendViewModel>.getInstance();
        }

        public AsyncObservableCollection<RadioFriendItem> RadioFriendList { get; private set; }
        public AsyncObservableCollection<RadioGiftItem> RadioGiftList { get; private set; }
        public RadioFriendIsNew IsNew { get; private set; }
        public MyRadioGiftViewModel MyRadioGift { get; private set; }
        public BrowserViewModel RankingPage { get; private set; }
        public BrowserViewModel WeekStarPage { get; private set; }
        public BrowserViewModel FindPage { get; private set; }

        private int m_SelectedIndex;

        public int SelectedIndex
        {
            get { return m_SelectedIndex; }
            set
            {
                if (m_SelectedIndex == value)
                {
                    return;
                }
                m_SelectedIndex = value;
                OnPropertyChanged(nameof(SelectedIndex));
            }
        }

        public RadioFriendViewModel()
        {
            WindowSymbol = nameof(RadioFriendViewModel);
            var session = SC.Get<IRadioFriendService>().getRadiofriendSession();
            RadioFriendList = session.getRadioFriendList();
            RadioGiftList = session.getRadioGiftList();
            IsNew = session.isRadioNew();
            MyRadioGift = new MyRadioGiftViewModel();
            RankingPage = new BrowserViewModel(WebPageConst.RankTop);
            WeekStarPage = new BrowserViewModel(WebPageConst.RankWeek);
            FindPage = new BrowserViewModel(WebPageConst.FindRoom);
        }

        /// <summary>
        /// Opening the feed clears its new-message mark; the find page searches for the keyword
        /// of the hall's last search.
        /// </summary>
        public void setIndex(RadioIndex index)
        {
            if (index == RadioIndex.RadioFriend)
            {
                IsNew.IsNew = false;
            }
            else if (index == RadioIndex.Find)
            {
                FindPage.Address = WebPageConst.FindRoom + SC.Get<IHallService>().getRoomSession().getSearchID();
            }
            SelectedIndex = (int)index;
        }

        /// <summary>
        /// Sends the text of the send box to the feed; it is kept when the send fails.
        /// </summary>
        public async void SendMsg()
        {
            if (string.IsNullOrWhiteSpace(IsNew.SendMsg))
            {
                return;
            }
            NetworkError err = await SC.Get<IRadioFriendService>().SendRadioFriendMsg(IsNew.SendMsg, RadioFriendType.SEND_NORMAL_MESSAGE);
            if (err != null)
            {
                MzToastViewModel.Show(err.ErrorMsg);
                return;
            }
            IsNew.SendMsg = "";
        }
    }
}
