using System.Threading.Tasks;
using LibCore.Service;
using ServiceApi.Hall;
using ServiceApi.Hall.bean;
using Stylet;

namespace DrateZo.Pages.MainPanelModule.RadioFriend
{
    /// <summary>
    /// The radio-friend strip of a hall tab: the hall feed and the current headline. The three
    /// tabs share the session's list, so it is fetched once.
    /// </summary>
    public class HallRadioFriendViewModel : PropertyChangedBase
    {
        private static Task s_Loading;

        public AsyncObservableCollection<RadioFriendItem> HallRadioFriendList { get; private set; }
        public RadioFriendItem RadioHeadLine { get; private set; }

        public HallRadioFriendViewModel()
        {
            var session = SC.Get<IRadioFriendService>().getRadiofriendSession();
            HallRadioFriendList = session.getHallRadioFriendList();
            RadioHeadLine = session.getRadioHeadLine();
            if (s_Loading == null)
            {
                s_Loading = SC.Get<IRadioFriendService>().getRadioFriendList();
            }
        }
    }
}
