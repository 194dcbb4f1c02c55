using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using System.Windows;
using DrateZo.Pages.BaseModule.Widget.CustomMessageBox;
using FileDownloader;
using LibCore;
using LibCore.Network;
using LibCore.Service;
using ServiceApi.App;
using ServiceApi.App.Bean;

namespace DrateZo.Pages.UpgradeModule
{
    /// <summary>
    /// The upgrade check: after login the server is asked for an upgrade of this version; one that
    /// is needed keeps its id under SET_KEY_UPGRADE_ID and is offered in a message box, whose
    /// confirm downloads the installer and starts it. The upgrade report: the first login on a
    /// new version tells the server that the upgrade task that installed it has ended.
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

        /// <summary>
        /// After login: offers the upgrade of this version that the server names, if any.
        /// </summary>
        public static async void CheckUpgrade(long uid, string curVer)
        {
            UpgradeVerInfo verInfo = await FindUpgrade(uid, curVer);
            if (verInfo != null)
            {
                string description = await SC.Get<IAppUpgrade>().GetDescription(UpgradePath, verInfo);
                OfferUpgrade(verInfo, description);
            }
        }

        /// <summary>
        /// The upgrade the server names for this version, its id kept for the next version's
        /// report; null when none is needed.
        /// </summary>
        internal static async Task<UpgradeVerInfo> FindUpgrade(long uid, string curVer)
        {
            UpgradeVerInfo verInfo = await SC.Get<IAppUpgrade>().CheckUpgrade(uid, curVer, CoreValue.Instance.ChannelName);
            if (!verInfo.IsNeedUpgrade())
            {
                return null;
            }
            CoreValue.Instance.CoreSettings.SetIntValue(SET_KEY_UPGRADE_ID, verInfo.UpgradeID);
            return verInfo;
        }

        private static string UpgradePath => Path.Combine(CoreValue.Instance.AppStoragePath, "upgrade");

        private static void OfferUpgrade(UpgradeVerInfo verInfo, string description)
        {
            new MzMessageBoxViewModel.Builder(description).Title("发现新版本 " + verInfo.TargetVersion)
                .ButtomType(MessageBoxButton.YesNo)
                .ConfirmAction(() => SC.Get<IAppUpgrade>().StartDownloadInstallerPkg(UpgradePath, verInfo, (sender, args) =>
                {
                    if (args.FileDownloadCompleteArgs.State == CompletedState.Succeeded)
                    {
                        Process.Start(new ProcessStartInfo(args.FileDownloadCompleteArgs.FileName) { UseShellExecute = true });
                    }
                }))
                .build()
                .ShowWindow();
        }
    }
}
