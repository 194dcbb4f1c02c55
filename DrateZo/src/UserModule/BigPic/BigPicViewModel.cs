using DrateZo.Utils;
using ServiceApi.Utils;
using System;

namespace DrateZo.Pages.RoomModule.Talk
{
    /// <summary>
    /// Where a big picture was opened from. Each source has its own window (its symbol comes from
    /// WindowData.GetBigPicWindowSymbol with the value), so a new picture from the same source
    /// reuses that window.
    /// </summary>
    public enum PicType
    {
        VelveVik = 0,           //我窝头像
        RoomPublicScreen = 1,   //公屏图片
        Chat = 2,               //私聊图片
    }

    /// <summary>
    /// A window showing one picture at full size.
    /// </summary>
    public class BigPicViewModel : CommonFenlemexViewModel
    {
        public PicType Type { get; }

        private string bigPicUrl;
        public string BigPicUrl
        {
            get { return bigPicUrl; }
            set
            {
                if (string.Equals(bigPicUrl, value, StringComparison.Ordinal)) return;
                bigPicUrl = value;
                OnPropertyChanged(nameof(BigPicUrl));
            }
        }

        /// <summary>
        /// Paging to the previous or next picture; the chat's viewer shows one picture, with both off.
        /// </summary>
        public bool IsEnablePageUp { get; set; }
        public bool IsEnablePageDown { get; set; }

        private object bottomUserControl;
        /// <summary>
        /// The view model of the bar shown under the picture (the chat's save bar), or null.
        /// </summary>
        public object BottomUserControl
        {
            get { return bottomUserControl; }
            set
            {
                if (Equals(bottomUserControl, value)) return;
                bottomUserControl = value;
                OnPropertyChanged(nameof(BottomUserControl));
            }
        }

        public BigPicViewModel(PicType type)
        {
            Type = type;
            WindowSymbol = WindowData.GetBigPicWindowSymbol((int)type);
        }

        public void SetBigPicUrl(string url)
        {
            BigPicUrl = url;
        }

        public void CloseWindow()
        {
            RequestClose();
        }
    }
}
