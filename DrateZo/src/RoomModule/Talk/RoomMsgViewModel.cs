using System;
using System.Collections.ObjectModel;
using LibCore.Service;
using DrateZo.Pages.BaseModule.Widget.CustomToast;
using ServiceApi.Room;
using Stylet;

namespace DrateZo.Pages.RoomModule.Talk
{
    /// <summary>
    /// 公屏: the room's talk list, read from the room session, and the line the user sends.
    /// </summary>
    public class RoomMsgViewModel : Screen
    {
        public ObservableCollection<TalkMessage> TalkMessages => SC.Get<IRoomService>().GetRoomSession().GetTalkInfo().GetTalkMessages();

        private string inputText;

        public string InputText
        {
            get { return inputText; }
            set
            {
                if (string.Equals(inputText, value, StringComparison.Ordinal)) return;
                inputText = value;
                OnPropertyChanged(nameof(InputText));
            }
        }

        /// <summary>
        /// Sends the typed line; it reaches the talk list when the room broadcasts it back.
        /// </summary>
        public async void SendMessage()
        {
            var content = InputText?.Trim();
            if (string.IsNullOrEmpty(content))
            {
                return;
            }
            var message = new TalkMessage { Content = content, Data = new ServiceApi.Room.Bean.Talk() };
            var error = await SC.Get<IRoomService>().GetRoomBaseMgr().getTalkCtrl().SendChat(message);
            if (error != null)
            {
                MzToastViewModel.Show(error.ErrorMsg);
                return;
            }
            InputText = "";
        }

        public void DoClose()
        {
            InputText = "";
        }
    }
}
