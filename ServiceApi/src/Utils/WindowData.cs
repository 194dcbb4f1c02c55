using System.Windows;

namespace ServiceApi.Utils
{
    /// <summary>
    /// An open window as the window manager keeps it under its symbol: the view and its view model.
    /// </summary>
    public class WindowData
    {
        public Window View { get; set; }
        public object ViewModel { get; set; }

        /// <summary>
        /// Symbol of the big-picture window of the given kind (BigPicViewModel.WindowSymbol).
        /// </summary>
        public static string GetBigPicWindowSymbol(int picType)
        {
            return "BigPicViewModel" + picType;
        }
    }
}
