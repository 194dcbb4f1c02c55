/*
 * Backs the radio-friend "my gifts" list. MyRadioGiftViewModel reads the day gift list, gold gift
 * list and new-item flag from IRadioFriendService's session. It then starts getMyGiftList without
 * waiting for it. MyGiftTemplateSelector picks an application-level DataTemplate by each item's
 * Type. ShowCard2 opens the visiting card for a gift's Recv_id.
 */
using System;
using System.Timers;
using System.Windows.Controls;
using LibCore;
using LibCore.Service;
using DrateZo.Pages.BaseModule.Widget;
using DrateZo.Utils;
using Newtonsoft.Json;
using ServiceApi.Hall;
using ServiceApi.Hall.bean;
using Application = System.Windows.Application;
using System.Security.AccessControl;
using ServiceApi.Hall.bean;

using ServiceApi.Hall.bean;
using DrateZo.Pages.UserModule;

namespace DrateZo.Pages.MainPanelModule.RadioFriend
{
    public class MyRadioGiftViewModel : CommonFenlemexViewModel
    {
        private AsyncObservableCollection<RadioGiftItem> _myGiftDayList;
        private AsyncObservableCollection<RadioGiftItem> _myGiftGoldList;

        public AsyncObservableCollection<RadioGiftItem> MyGiftDayList
        {
            get { return _myGiftDayList; }
            // Each setter returns early on an equal value, so OnPropertyChanged fires only on a
            // real change.
            set
            {
                if (Equals(_myGiftDayList, value)) return;
                _myGiftDayList = value;
                OnPropertyChanged("MyGiftDayList");
            }
        }
        public AsyncObservableCollection<RadioGiftItem> MyGiftGoldList
        {
            get { return _myGiftGoldList; }
            set
            {
                if (Equals(_myGiftGoldList, value)) return;
                _myGiftGoldList = value;
                OnPropertyChanged("MyGiftGoldList");
            }
        }


        /// <summary>
        /// Holds the session's isRadioNew result for binding.
        /// </summary>
        private RadioFriendIsNew _isShowCat;
        public RadioFriendIsNew IsShowCat
        {
            get { return _isShowCat; }
            set
            {
                if (Equals(_isShowCat, value)) return;
                _isShowCat = value;
                OnPropertyChanged("IsShowCat");
            }
        }

        /// <summary>
        /// All three properties are read from the session before getlist starts the fetch.
        /// </summary>
        public MyRadioGiftViewModel()
        {
            MyGiftDayList = SC.Get<IRadioFriendService>().getRadiofriendSession().getMyGiftDayList();
            MyGiftGoldList = SC.Get<IRadioFriendService>().getRadiofriendSession().getMyGiftGoldList();
            IsShowCat = SC.Get<IRadioFriendService>().getRadiofriendSession().isRadioNew();
            getlist();
        }

        /// <summary>
        /// Declared async void so the constructor can start it without blocking; no task is
        /// returned for a caller to observe.
        /// </summary>
        private async void getlist()
        {
            await SC.Get<IRadioFriendService>().getMyGiftList();
        }

        /// <summary>
        /// Opens the card for the gift's receiver id.
        /// </summary>
        public void ShowCard2(RadioGiftItem item)
        {
            UserModule.UserModule.ShowVisitingCard(item.Recv_id);
        }
    }

    /// <summary>
    /// The "my gifts" panel of the radio-friend window; its DataContext is a MyRadioGiftViewModel.
    /// </summary>
    public partial class RadioGiftView : UserControl
    {
        public RadioGiftView()
        {
            this.InitializeComponent();
        }
    }

    public class MyGiftTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// Type 1 maps to "NormalGift" and Type 2 to "DayGift". A null item, a non-RadioGiftItem or
        /// any other Type returns null, which leaves WPF's default presentation in place.
        /// </summary>
        public override System.Windows.DataTemplate SelectTemplate(object item, System.Windows.DependencyObject container)
        {
            if (item != null && item is RadioGiftItem)
            {
                RadioGiftItem friendCategory = ((RadioGiftItem)item);

                // Despite its name, this is the Application object, so FindResource searches
                // application-level resources and throws if the key is missing.
                var mainWindow = Application.Current;
                switch (friendCategory.Type)
                {
                    case 1:
                        return mainWindow.FindResource("NormalGift") as System.Windows.DataTemplate;
                    case 2:
                        return mainWindow.FindResource("DayGift") as System.Windows.DataTemplate;
                    default:
                        break;
                }
            }
            return null;
        }
    }
}
