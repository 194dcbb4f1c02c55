using Stylet;

namespace DrateZo.Pages.UserModule.Setting
{
    /// <summary>
    /// Sound prompt page of the system settings tab. The files hold no prompt setting yet, so the
    /// page has nothing to change.
    /// </summary>
    class SoundPromptViewModel : Screen
    {
    }
}
