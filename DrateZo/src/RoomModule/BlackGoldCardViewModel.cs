using Stylet;

namespace DrateZo.Pages.RoomModule
{
    /// <summary>
    /// 黑金卡片
    /// </summary>
    public class BlackGoldCardViewModel : Screen
    {
    }
}
