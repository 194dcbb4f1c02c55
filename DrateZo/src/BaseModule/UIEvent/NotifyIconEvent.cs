namespace DrateZo.Pages.BaseModule.UIEvent
{
    /// <summary>
    /// Events of the tray icon.
    /// </summary>
    public class NotifyIconEvent
    {
        /// <summary>
        /// The main window was brought back from the tray.
        /// </summary>
        public class ShowMainPanelEvent
        {
        }
    }
}
