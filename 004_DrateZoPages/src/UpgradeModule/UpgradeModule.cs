using LibCore;
using LibCore.Network;
using LibCore.Service;
using ServiceApi.App;

namespace DrateZo.Pages.UpgradeModule
{
    /// <summary>
    /// The upgrade report: the first login on a new version tells the server that the upgrade
    /// task that installed it (its id kept under SET_KEY_UPGRADE_ID) has ended.
    /// </summary>
    public class UpgradeModule
    {
        public const string SET_KEY_LAST_VERSION = "upgrade_last_version";
        public const string SET_KEY_UPGRADE_ID = "upgrade_id";

        /// <summary>
        /// Reports once per version change; the first run on a machine and a version reached
        /// without an upgrade task report nothing.
        /// </summary>
        public static async void ReportUpgradeStatus(long uid, string curVer)
        {
            var settings = CoreValue.Instance.CoreSettings;
            string lastVer = settings.GetStringValue(SET_KEY_LAST_VERSION, "");
            if (lastVer == curVer)
            {
                return;
            }
            settings.SetStringValue(SET_KEY_LAST_VERSION, curVer);
            int upgradeId = settings.GetIntValue(SET_KEY_UPGRADE_ID, 0);
            if (lastVer == "" || upgradeId == 0)
            {
                return;
            }
            NetworkError err = await SC.Get<IAppUpgrade>().ReportUpgradeResult(uid, upgradeId, curVer);
            if (err != null)
            {
                Log.L.error("UpgradeModule", "upgrade report failed: " + err);
            }
        }
    }
}
