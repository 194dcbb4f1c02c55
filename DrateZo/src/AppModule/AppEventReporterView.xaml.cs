namespace DrateZo.Pages.AppModule
{
    /// <summary>
    /// The hidden page that runs the app event reporting script.
    /// </summary>
    public partial class AppEventReporterView : BaseModule.Widget.FenlemexWindow
    {
        public AppEventReporterView()
        {
            InitializeComponent();
            cefbrowser.SetParent(this);
        }
    }
}
