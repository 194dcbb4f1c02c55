/*
 * Code-behind for the IM page view; the constructor only loads the XAML-defined layout, such as
 * the FriendHeadName popup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using DrateZo.Pages.ImModule.view.item;
using ServiceApi.Bill.bean;
using ServiceApi.IM.bean;


namespace DrateZo.Pages.ImModule.viewmodel
{
    /// <summary>
    /// ImPage.xaml 的交互逻辑
    /// </summary>
    public partial class ImPageView : UserControl
    {
        public ImPageView()
        {
            InitializeComponent();
        }
    }
}
