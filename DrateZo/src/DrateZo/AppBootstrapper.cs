using System.Reflection;
using System.Windows;
using DrateZo.Pages.AppModule;
using DrateZo.Pages.UserModule;
using LibCore;
using LibCore.Service;
using ServiceApi.User;
using Stylet;

namespace DrateZo
{
    public partial class App
    {
        partial void SetupBootstrapper()
        {
            new AppBootstrapper().Setup(this);
        }
    }

    /// <summary>
    /// Starts the core with the program's config provider and loader, then opens the login window.
    /// On exit it reports the app stop and stops the core.
    /// </summary>
    public class AppBootstrapper : Bootstrapper<UserLoginViewModel>
    {
        protected override UserLoginViewModel RootViewModel
        {
            get { return UserLoginViewModel.getInstance(); }
        }

        protected override void OnStart()
        {
            CoreValue.Instance.BootAssembly = Assembly.GetExecutingAssembly();
            CoreValue.Instance.Version = CoreValue.Instance.BootAssembly.GetName().Version.ToString();
            CoreValue.Instance.EventAggregator = EventAggregator;
            WindowMgr.WindowManager = WindowManager;

            Core.Init(new ConfigProvider(), new CoreLoader());
            Core.Start();
            // A crash is marked, so that the next login uploads this run's log.
            System.AppDomain.CurrentDomain.UnhandledException += (sender, args) =>
                SC.Get<IUserService>().getFeedBackService().ReportCrashHappen(args.ExceptionObject as System.Exception);
        }

        protected override void OnLaunch()
        {
            ModuleMgr.Get<AppEventReporter>().ShowPage();
        }

        protected override void OnExit(ExitEventArgs e)
        {
            ModuleMgr.Get<AppEventReporter>().AppStop();
            Core.Deinit();
        }
    }
}
