/*
 * Runs the greeting quick-word settings page, which switches between a system list and a user list
 * and saves the chosen greeting. The constructor subscribes to the event bus and pushes the saved
 * quick word to the greeting session, and Close must be called later to unsubscribe. Both lists
 * are read from the session on every access rather than kept here. GreetContentListChangeEvent
 * brings up the system list once, on the first notice where that list has entries.
 * SelectGreetContentEvent looks the selected id up in whichever list is visible, stores its
 * content in SystemConfig and sends it back to the session.
 */
using LibCore;
using LibCoreUtils.Utils;
using ServiceApi;
using ServiceApi.IM;
using ServiceApi.IM.BaseMgr;
using ServiceApi.IM.bean;
using static ServiceApi.IM.Event.SayHelloEvent;
using Stylet;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Data;
using SC = LibCore.Service.SC;

namespace DrateZo.Pages.UserModule.Setting
{
    class SayHelloSettingViewModel : Screen, IHandle<GreetContentListChangeEvent>, IHandle<SelectGreetContentEvent>
    {
        public SayHelloSettingViewModel()
       {
            LibCore.EventBus.Subscribe(this);
            // Seeds the session with the saved default word, so the session starts from the saved
            // choice before any selection is made here.
            SC.Get<IIMService>().GetSayHelloService().getSayHelloSession().SetSysDefaultWord(SystemConfig.Instance.SayHelloQuickWord);
        }
        public void Close()
        {
            LibCore.EventBus.UnSubscribe(this);
        }

        public Visibility mIsSystemQuickWordSettingPage
        {
            get { return mIsSystemQuickWordSettingPageValue; }
            set
            {
                // An equal value returns early, so bindings get no redundant PropertyChanged
                // notifications.
                if (mIsSystemQuickWordSettingPageValue == value) { return; }
                mIsSystemQuickWordSettingPageValue = value;
                OnPropertyChanged("mIsSystemQuickWordSettingPage");
            }
        }

        Visibility mIsSystemQuickWordSettingPageValue = Visibility.Collapsed;

        public Visibility mIsUserSystemQuickWordSettingPage
        {
            get { return mIsUserSystemQuickWordSettingPageValue; }
            set
            {
                if (mIsUserSystemQuickWordSettingPageValue == value) { return; }
                mIsUserSystemQuickWordSettingPageValue = value;
                OnPropertyChanged("mIsUserSystemQuickWordSettingPage");
            }
        }

        /// <summary>
        /// Left at default(Visibility), which is Visible, so the user page starts visible while the
        /// system page starts Collapsed until ChangeList runs.
        /// </summary>
        Visibility mIsUserSystemQuickWordSettingPageValue;

        public SayHelloCommonViewControlData mCommonControlData
        {
            get { return mCommonControlDataValue; }
            set
            {
                if (object.Equals(mCommonControlDataValue, value)) { return; }
                mCommonControlDataValue = value;
                OnPropertyChanged("mCommonControlData");
            }
        }
        /// <summary>
        /// Read from the session once, when the object is created; a different object held by the
        /// session later shows up only if this property is set.
        /// </summary>
        SayHelloCommonViewControlData mCommonControlDataValue = SC.Get<IIMService>().GetSayHelloService().getSayHelloSession().getCommonControlData();


        public ObservableCollection<QuickWordListItem> SysQuickWordItemList
        {
            // Each get goes through the service locator, so bindings see whichever collection the
            // session holds at that moment.
            get { return SC.Get<IIMService>().GetSayHelloService().getSayHelloSession().getSysGreetContentList(); }
        }
        public ObservableCollection<QuickWordListItem> UserQuickWordItemList
        {
            get { return SC.Get<IIMService>().GetSayHelloService().getSayHelloSession().getUserGreetContentList(); }
        }

        /// <summary>
        /// Limits the automatic switch to the system list to one time, so later list changes do not
        /// pull the user off the user page.
        /// </summary>
        bool mFirstInitData = true;

        public void Handle(GreetContentListChangeEvent message)
        {
            // For example, a first notice with 3 system items shows the system page and clears the
            // flag, while a notice with 0 items leaves the flag set so the next non-empty notice
            // still switches.
            if (SysQuickWordItemList.Count > 0 && mFirstInitData)
            {
                ChangeList(QuickWordSetting.SystemQuickWord);
                mFirstInitData = false;
            }
            // With an empty system list, the title buttons are recoloured with the fixed value 1,
            // whichever page is visible.
            if (SysQuickWordItemList.Count < 1)
            {
                var view = View as SayHelloSettingView;
                if (view != null) view.ChangeTitleBtnColor(1);
            }
        }

		public void ClickBtnSysQuickWord()
        {
            ChangeList(QuickWordSetting.SystemQuickWord);
        }

        public void ClickBtnUserQuickWord()
        {
            ChangeList(QuickWordSetting.UserSettingQuickWord);
        }

        //切换系统和用户列表
        public void ChangeList(QuickWordSetting page)
        {
            // The two visibilities are always set as an opposite pair, so exactly one list is
            // shown.
            if (page == QuickWordSetting.SystemQuickWord)
            {
                mIsSystemQuickWordSettingPage = Visibility.Visible;
                mIsUserSystemQuickWordSettingPage = Visibility.Collapsed;
            }
            else
            {
                mIsSystemQuickWordSettingPage = Visibility.Collapsed;
                mIsUserSystemQuickWordSettingPage = Visibility.Visible;
            }
            // View is null until a view is attached, so the cast result is checked before the
            // buttons are recoloured.
            var view = View as SayHelloSettingView;
            if (view != null) view.ChangeTitleBtnColor((int)page);
        }
		public void Handle(SelectGreetContentEvent message)
        {
            if (message == null)
                return;
            var sContent = "";
            ObservableCollection<QuickWordListItem> list = null;
              
            // The list searched follows the visible page; because the user page starts Visible,
            // the user list is searched until ChangeList has run.
            if (mIsUserSystemQuickWordSettingPage == Visibility.Visible)
            {
                list = SC.Get<IIMService>().GetSayHelloService().getSayHelloSession().getUserGreetContentList();
            }
            else
            {
                list = SC.Get<IIMService>().GetSayHelloService().getSayHelloSession().getSysGreetContentList();
            }

            if (list == null)
                return;

            // The loop does not stop at the first match, so if ids repeat, the last matching
            // item's content wins.
            foreach(QuickWordListItem oItem in list)
            {
                if (oItem.Id == message.GetSelectQuickWordKey())
                {
                    sContent = oItem.Content;
                }
            }
            // An id with no match, or a match with empty content, leaves the saved word and the
            // session unchanged.
            if (!string.IsNullOrEmpty(sContent))
            {
                SystemConfig.Instance.SayHelloQuickWord = sContent;
                SC.Get<IIMService>().GetSayHelloService().getSayHelloSession().SetSysDefaultWord(SystemConfig.Instance.SayHelloQuickWord);
            }
        }
    }
    /// <summary>
    /// A one-way converter that inverts a bool; value must be a boxed bool or the cast throws, and
    /// ConvertBack always throws NotSupportedException.
    /// </summary>
    class CanCheck : IValueConverter
    {
        /// <summary>
        /// bool 取反
        /// </summary>
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return !(bool)value;
        }

		public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new System.NotSupportedException();
		}
	}

}
