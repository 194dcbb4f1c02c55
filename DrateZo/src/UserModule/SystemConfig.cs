/*
 * Exposes persisted settings as properties over CoreValue.Instance: the power-on flag lives in
 * CoreSettings, the rest in UserSettings. Nothing is cached; each get and set goes straight to the
 * store, with defaults false, 0 and an empty string when a key is unset.
 */
using LibCore;
using ServiceApi.User;

namespace DrateZo.Pages.UserModule
{
    public class SystemConfig
    {
        /// <summary>
        /// Shared instance, created when the class is first used; the public constructor still
        /// allows more, all reading the same stores.
        /// </summary>
        private static readonly SystemConfig instance = new SystemConfig();
        public static SystemConfig Instance => instance;

        public SystemConfig() { }
        public bool IsStartedPowerOn
        {
            get => CoreValue.Instance.CoreSettings.GetBoolValue(UserConstant.STARTED_POWER_ON_FIELD, false);
            set => CoreValue.Instance.CoreSettings.SetBoolValue(UserConstant.STARTED_POWER_ON_FIELD, value);
        }

        public int LastQuickBuyHammerNum
        {
            get => CoreValue.Instance.UserSettings.GetIntValue(UserConstant.LAST_QUICK_BUY_HAMMER_NUM, 0);
            // This setter and SayHelloQuickWord's log the new value before storing it.
            set
            {
                Log.L.info(" systemConfig  LastQuickBuyHammerNum = " + value);
                CoreValue.Instance.UserSettings.SetIntValue(UserConstant.LAST_QUICK_BUY_HAMMER_NUM, value);
            }
        }

        public string SayHelloQuickWord
        {
            get => CoreValue.Instance.UserSettings.GetStringValue(UserConstant.SAY_HELLO_QUICK_WORD, "");
            set
            {
                Log.L.info(" systemConfig  SayHelloQuickWord = " + value);
                CoreValue.Instance.UserSettings.SetStringValue(UserConstant.SAY_HELLO_QUICK_WORD, value);
            }
        }

        //新手协议
        public bool IsAgreeAgreement
        {
            get => CoreValue.Instance.UserSettings.GetBoolValue(UserConstant.AGREE_AGREEMENT, false);
            set => CoreValue.Instance.UserSettings.SetBoolValue(UserConstant.AGREE_AGREEMENT, value);
        }
    }
}
