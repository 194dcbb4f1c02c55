using System.Windows;

namespace DrateZo
{
    /// <summary>
    /// The program. AppBootstrapper (AppBootstrapper.cs) starts it when the App starts and stops it
    /// when it exits.
    /// </summary>
    public partial class App : Application
    {
        public App()
        {
            SetupBootstrapper();
        }

        partial void SetupBootstrapper();
    }
}
