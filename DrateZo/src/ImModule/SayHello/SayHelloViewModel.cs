using System;
using DrateZo.Pages.BaseModule.Widget.CustomToast;
using DrateZo.Pages.UserModule;
using DrateZo.Utils;
using LibCore.Network;
using LibCore.Service;
using ServiceApi.IM;
using ServiceApi.IM.BaseMgr;
using ServiceApi.IM.bean;

namespace DrateZo.Pages.ImModule.SayHello
{
    /// <summary>
    /// The greeting window ("SayHelloViewModel", one at a time), opened from the greeting entry
    /// of the conversation list or its tray notice: the new users offered for greeting by the
    /// novice broadcast. Greeting sends the chosen quick word to them through the server; ignoring
    /// declines the offer.
    /// </summary>
    public class SayHelloViewModel : CommonFenlemexViewModel
    {
        public SayHelloViewModel()
        {
            WindowSymbol = "SayHelloViewModel";
        }

        private ISayHelloService SayHelloService => SC.Get<IIMService>().GetSayHelloService();

        public AsyncObservableCollection<BeGreetedNewUserItem> NewUserList => SayHelloService.getSayHelloSession().getNewUserList();

        /// <summary>
        /// The quick word chosen in the greeting settings, else the first system word.
        /// </summary>
        public string GreetWord
        {
            get
            {
                string word = SystemConfig.Instance.SayHelloQuickWord;
                if (String.IsNullOrEmpty(word))
                {
                    var sys = SayHelloService.getSayHelloSession().getSysGreetContentList();
                    word = sys.Count > 0 ? sys[0].Content : "";
                }
                return word;
            }
        }

        /// <summary>
        /// The offer is cleared only when the server took the greeting.
        /// </summary>
        public async void Greet()
        {
            if (NewUserList.Count == 0) return;
            NetworkError error = await SayHelloService.AcceptGreet(GreetWord);
            if (error != null)
            {
                MzToastViewModel.Show(error.ErrorMsg);
                return;
            }
            SayHelloService.getSayHelloSession().ClearNewUserList();
            MzToastViewModel.Show("打招呼成功");
        }

        public async void Ignore()
        {
            NetworkError error = await SayHelloService.CancelGreet();
            if (error != null)
            {
                MzToastViewModel.Show(error.ErrorMsg);
                return;
            }
            SayHelloService.getSayHelloSession().ClearNewUserList();
        }
    }
}
