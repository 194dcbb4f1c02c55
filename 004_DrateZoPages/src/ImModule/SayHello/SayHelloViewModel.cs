using System;
using System.Collections.ObjectModel;
using System.Linq;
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
    /// The greeting window ("SayHelloViewModel", one at a time): the new users offered for
    /// greeting by the novice broadcast, and the stranger conversations. Greeting sends the chosen
    /// quick word to the offered users through the server; ignoring declines the offer.
    /// </summary>
    public class SayHelloViewModel : CommonFenlemexViewModel
    {
        public SayHelloViewModel()
        {
            WindowSymbol = "SayHelloViewModel";
            GreetConvs = new ObservableCollection<Conversation>(SC.Get<IIMService>().getIMSession().getConvMsgRecordList()
                .Where(c => c.conv_type == LibIMSDK.ConversationType.Stranger.ToString()));
        }

        private ISayHelloService SayHelloService => SC.Get<IIMService>().GetSayHelloService();

        public AsyncObservableCollection<BeGreetedNewUserItem> NewUserList => SayHelloService.getSayHelloSession().getNewUserList();

        /// <summary>
        /// Stranger conversations at the time the window opened.
        /// </summary>
        public ObservableCollection<Conversation> GreetConvs { get; private set; }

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

        public void OpenChat(Conversation conv)
        {
            ImModule.ShowChatWindow(conv);
        }

        public void HeadClicked(long id)
        {
            UserModule.UserModule.ShowHomePage(id);
        }

        public void CloseWindow()
        {
            RequestClose();
        }
    }
}
