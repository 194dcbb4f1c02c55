using DrateZo.Pages.BaseModule.Widget.CustomToast;
using DrateZo.Utils;
using Pb;
using ServiceApi.App;
using ServiceApi.Beauty;
using ServiceApi.Live.Bean;
using ServiceApi.Room;
using ServiceApi.Room.Bean;
using ServiceApi.Room.bean;
using ServiceApi.Room.bean.danmu;
using ServiceApi.Room.bean.music;
using ServiceApi.Room.Event;
using ServiceApi.User.Bean;
using ServiceApi.User.Event;
using ServiceApi.Utils;
using ServiceApi.Websocket;
using ServiceApi.Websocket.Binary;
using ServiceApi.Websocket.Bean;
using ServiceApi.Websocket.Event;
using ServiceApi.Websocket.Event.WsJson;
using System.Timers;

namespace DrateZo.Pages.LuckyDraw
{
    /// <summary>
    /// View model for the prize draw window. onBtnClose only asks the window to close; nothing else
    /// is released here.
    /// </summary>
    public class LuckyLotteryViewModel: CommonFenlemexViewModel
    {
        public void onBtnClose() 
        {
            this.RequestClose();
        }
    }
}
