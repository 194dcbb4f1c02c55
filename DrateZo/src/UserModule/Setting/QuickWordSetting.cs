namespace DrateZo.Pages.UserModule.Setting
{
    /// <summary>
    /// The two quick word lists of the greeting settings page; the value is also the index of the
    /// list's title button (SayHelloSettingView.ChangeTitleBtnColor).
    /// </summary>
    public enum QuickWordSetting
    {
        SystemQuickWord = 0,        //系统快捷语
        UserSettingQuickWord = 1,   //自定义快捷语
    }
}
