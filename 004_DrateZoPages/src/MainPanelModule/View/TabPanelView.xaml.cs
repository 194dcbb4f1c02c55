using DrateZo.Pages.LoginModule;
using DrateZo.Pages.MainPanelModule.ViewModel;
using DrateZo.Pages.UserModule;
using DrateZo.Utils;
using ServiceApi.User;
using System.Windows;
using System.Windows.Controls;
using LibCore.Service;
using DrateZo.Pages.UpdateModule;
using DrateZo.Setting;
using DrateZo.Pages.Web;
using DrateZo.Pages.XuQiuModule;
using ServiceApi.Hall;
using ServiceApi;
using DrateZo.Pages.SettingModule;
using LibCore;
using DrateZo.Pages.MainPanelModule.RankinList;
using DrateZo.Pages.BaseModule.NotifyIc;
using System.Windows.Media.Animation;
using System.Web;
using System.Web;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

using DrateZo.LangRes;
using DrateZo.Tools;
using ServiceApi.Chat.bean;
using ServiceApi.SkinManage;
using ServiceApi.XuQiu;

namespace DrateZo.Pages.MainPanelModule.View
{
    internal class HallWinHeadViewModel
    {
        public HallWinHeadViewModel()
        {


        }

    }

    public partial class TabPanelView : UserControl
    {
        /// <summary>
        /// The layout is a label above the item_Home tree. There is no logic beyond loading the
        /// XAML.
        /// </summary>
        public TabPanelView()
        {
            this.InitializeComponent();
        }
    }
}
