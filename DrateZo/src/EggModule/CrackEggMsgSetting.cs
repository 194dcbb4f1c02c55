/*
 * Static flags that set where crack-egg messages are shown, shared by all code.
 */
namespace DrateZo.Pages.EggModule
{
    public class CrackEggMsgSetting
    {
        public static bool ShowCrackEggMsgInRoom { get; set; }
        public static bool ShowCrackEggMsgOnlySelf { get; set; }
        public static bool DontShowCrackEggMsgToOthers { get; set; }
    }
}
