using Stylet;

namespace DrateZo.Pages.RoomModule.Talk
{
    /// <summary>
    /// 尾灯大图
    /// </summary>
    public class TailLightBigPicViewModel : Screen
    {
    }
}
