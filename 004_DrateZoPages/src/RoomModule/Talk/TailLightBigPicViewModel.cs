using System;
using Stylet;

namespace DrateZo.Pages.RoomModule.Talk
{
    /// <summary>
    /// 尾灯大图: a tail light from the talk list shown large over the room panel.
    /// </summary>
    public class TailLightBigPicViewModel : Screen
    {
        private string picUrl;

        public string PicUrl
        {
            get { return picUrl; }
            private set
            {
                if (string.Equals(picUrl, value, StringComparison.Ordinal)) return;
                picUrl = value;
                OnPropertyChanged(nameof(PicUrl));
                OnPropertyChanged(nameof(IsShow));
            }
        }

        public bool IsShow => !string.IsNullOrEmpty(PicUrl);

        public void Show(string url)
        {
            PicUrl = url;
        }

        public void Close()
        {
            PicUrl = null;
        }
    }
}
