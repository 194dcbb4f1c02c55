namespace DrateZo.Pages.MainPanelModule.MainPanelAction
{
    /// <summary>
    /// Asks the views that show a hovered visiting card (the main panel, the IM page) to start
    /// closing it.
    /// </summary>
    public class CloseVisitingCardAction
    {
    }
}
