using LibCore.Service;
using ServiceApi.Utils;
using Stylet;
using System.Windows;

namespace DrateZo.Utils
{
    /// <summary>
    /// Base of the program's windows. A window with a WindowSymbol is registered with the
    /// IFenlemexWindowManager once its view has loaded, so a later ShowWindow with the same symbol
    /// brings it to the front, and it is removed again when it closes.
    /// </summary>
    public class CommonFenlemexViewModel : Screen
    {
        public object WindowSymbol { get; set; }

        protected override void OnViewLoaded()
        {
            base.OnViewLoaded();
            if (WindowSymbol == null)
                return;

            object symbol = WindowSymbol;
            WindowData data = new WindowData { View = View as Window, ViewModel = this };
            SC.Get<IFenlemexWindowManager>().AddWindow(ref symbol, ref data);
        }

        protected override void OnClose()
        {
            if (WindowSymbol != null)
            {
                SC.Get<IFenlemexWindowManager>().RemoveWindow(WindowSymbol);
            }
            base.OnClose();
        }
    }
}
