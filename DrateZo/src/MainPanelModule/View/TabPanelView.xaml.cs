/*
 * Code-behind for TabPanelView that only loads its XAML; HallWinHeadViewModel is an empty internal
 * class with just a parameterless constructor.
 */
using DrateZo.Pages.UserModule;
using DrateZo.Utils;
using ServiceApi.User;
using System.Windows;
using System.Windows.Controls;
using LibCore.Service;
using ServiceApi.Hall;
using ServiceApi;
using LibCore;
using DrateZo.Pages.BaseModule.NotifyIc;
using System.Windows.Media.Animation;
using System.Web;
using System.Web;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;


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
        public TabPanelView()
        {
            // Builds the controls declared in TabPanelView.xaml.
            this.InitializeComponent();
        }
    }
}
