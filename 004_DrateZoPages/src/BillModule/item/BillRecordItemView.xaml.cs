#region

using System.Windows;
using System.Windows.Controls;
using LibCore;
using LibCore.Model;
using DrateZo.Pages.ChatModule;
using DrateZo.Pages.FriendModule;
using DrateZo.Pages.FriendModule.Model;
using DrateZo.Pages.GroupModule;
using DrateZo.Pages.UserModule;
using DrateZo.Pages.UserModule.Model;
using DrateZo.Tools;
using DrateZo.Tools.MessageBox;
using Newtonsoft.Json;
using ServiceApi.Http;

#endregion

namespace DrateZo.Pages.BillModule.item
{
    /// <summary>
    ///     BillRecordItemView.xaml 的交互逻辑
    /// </summary>
    public partial class BillRecordItemView
    {
        /// <summary>
        /// Public and parameterless, so XAML can create it.
        /// </summary>
        public BillRecordItemView()
        {
            // im_item_Head is null before this loads the XAML, so touch it only afterwards.
            InitializeComponent();
        }
    }
}
