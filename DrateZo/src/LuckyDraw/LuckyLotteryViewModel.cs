/*
 * View model for the lucky lottery window, whose close button handler closes the window through
 * RequestClose.
 */
using DrateZo.Pages.BaseModule.Widget.CustomToast;
using DrateZo.Utils;
using Pb;
using ServiceApi.App;
using ServiceApi.Room;
using ServiceApi.User.Bean;
using ServiceApi.User.Event;
using ServiceApi.Utils;
using System.Timers;

namespace DrateZo.Pages.LuckyDraw
{
    public class LuckyLotteryViewModel: CommonFenlemexViewModel
    {
        public void onBtnClose() 
        {
            this.RequestClose();
        }
    }
}
