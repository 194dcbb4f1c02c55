using ServiceApi.Room;
using Stylet;

namespace DrateZo.Pages.RoomModule
{
    /// <summary>
    /// 黑金卡片: the card shown over the talk list for a black-gold message.
    /// </summary>
    public class BlackGoldCardViewModel : Screen
    {
        private TalkMessage message;

        public TalkMessage Message
        {
            get { return message; }
            private set
            {
                if (Equals(message, value)) return;
                message = value;
                OnPropertyChanged(nameof(Message));
                OnPropertyChanged(nameof(IsShow));
            }
        }

        public bool IsShow => Message != null;

        public void Show(TalkMessage talkMessage)
        {
            Message = talkMessage;
        }

        public void Close()
        {
            Message = null;
        }
    }
}
