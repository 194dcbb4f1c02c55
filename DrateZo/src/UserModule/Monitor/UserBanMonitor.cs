using DrateZo.Pages.BaseModule.Widget.CustomMessageBox;
using LibCore;
using ServiceApi.User.Event;
using Stylet;
using System.Windows;

namespace DrateZo.Pages.UserModule.Monitor
{
    /// <summary>
    /// Watches for the server ending a logged-in session (ban, kick, login elsewhere: LoginManager
    /// logs out and publishes LongLoginPush when a re-login is refused). It tells the user why and
    /// restarts the client at the login window. Before the first LongLoginEnd the push is ignored,
    /// since the login window shows the same error itself.
    /// </summary>
    public class UserBanMonitor : IHandle<EventUser.LongLoginEnd>, IHandle<EventUser.LongLoginPush>
    {
        private static readonly UserBanMonitor instance = new UserBanMonitor();

        public static UserBanMonitor GetInstance()
        {
            return instance;
        }

        public bool IsLoggedIn { get; private set; }

        public void Subscribe()
        {
            EventBus.Subscribe(this);
        }

        public void UnSubscribe()
        {
            EventBus.UnSubscribe(this);
        }

        public void Handle(EventUser.LongLoginEnd message)
        {
            IsLoggedIn = true;
        }

        public void Handle(EventUser.LongLoginPush message)
        {
            if (!IsLoggedIn)
            {
                return;
            }
            IsLoggedIn = false;
            Log.L.info("UserBanMonitor", "session ended by server: " + message.Code);
            new MzMessageBoxViewModel.Builder(message.ErrorMsg).Title("账号异常")
                .ButtomType(MessageBoxButton.OK)
                .ConfirmAction(() => UserModule.SwitchAccount())
                .build()
                .ShowWindow();
        }
    }
}
