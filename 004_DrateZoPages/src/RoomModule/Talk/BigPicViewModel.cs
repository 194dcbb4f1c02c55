using System;


namespace DrateZo.Pages.RoomModule.Talk
{
    /// <summary>
    /// Where a big picture was opened from; each place has its own window.
    /// </summary>
    public enum PicType
    {
        RoomPublicScreen = 1,
        Chat = 2,
        VelveVik = 3,
    }

    /// <summary>
    /// 大图: a window that shows one picture at full size.
    /// </summary>
    public class BigPicViewModel : Utils.CommonFenlemexViewModel
    {
        private string bigPicUrl;

        public string BigPicUrl
        {
            get { return bigPicUrl; }
            private set
            {
                if (string.Equals(bigPicUrl, value, StringComparison.Ordinal)) return;
                bigPicUrl = value;
                OnPropertyChanged(nameof(BigPicUrl));
            }
        }

        public PicType PicType { get; private set; }

        public BigPicViewModel(PicType picType)
        {
            PicType = picType;
            WindowSymbol = ServiceApi.Utils.WindowData.GetBigPicWindowSymbol((int)picType);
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
