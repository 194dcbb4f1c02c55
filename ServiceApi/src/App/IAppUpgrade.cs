/*
 * Declares the upgrade workflow. CheckUpgrade gives version info, or null when no update is due.
 * GetDescription fetches the description for that info into a destination path.
 * StartDownloadInstallerPkg starts the package download, returns a string right away, and reports
 * completion through the handler passed in. ReportUpgradeResult sends an upgrade id back for
 * statistics.
 */
using System;
using System.Threading.Tasks;
using LibCore.Network;
using ServiceApi.App.Bean;

namespace ServiceApi.App
{
    public interface IAppUpgrade
    {
        /// <summary>
        /// Raised with the same completion args type that the handler given to
        /// StartDownloadInstallerPkg receives.
        /// </summary>
        event EventHandler<DownloadPkgCompletedArgs> PkgDownloadCompleteEvent;

        /// <summary>
        /// 检查软件升级并返回需要下载的版本信息
        /// </summary>
        /// <returns>需要更新返回对应版本信息 不需要返回 null</returns>
        Task<UpgradeVerInfo> CheckUpgrade(long uid, string curVer, string chName);

        /// <summary>
        /// 报告软件升级结果，以便统计
        /// </summary>
        /// <returns>是否成功</returns>
        Task<NetworkError> ReportUpgradeResult(long uid, int upgradeID, string curVer);

        /// <summary>
        /// 根据描述文件下载链接获取下载升级文件的相关信息
        /// </summary>
        /// <param name="dstPath">下载存储的路径</param>
        /// <returns></returns>
        Task<string> GetDescription(string dstPath, UpgradeVerInfo verinfo);

        /// <summary>
        /// 开始下载版本更新的文件
        /// </summary>
        /// <param name="dstPath">下载的存储路径</param>
        /// <param name="verInfo"></param>
        /// <param name="completEvt"></param>
        /// <returns></returns>
        String StartDownloadInstallerPkg(String dstPath,UpgradeVerInfo verInfo, EventHandler<DownloadPkgCompletedArgs> completEvt);
    }

    /// <summary>
    /// Pairs the version info with the downloader's own completion args, so a handler knows which
    /// version finished.
    /// </summary>
    public class DownloadPkgCompletedArgs : EventArgs
    {
        public DownloadPkgCompletedArgs(UpgradeVerInfo verInfo,FileDownloader.DownloadFileCompletedArgs downloadCompleteArgs)
        {
            FileDownloadCompleteArgs = downloadCompleteArgs;
            VersionInfo = verInfo;
        }

         /// <summary>
         /// Both properties have private setters and are set only in the constructor, so outside
         /// code cannot change them after creation.
         /// </summary>
         public FileDownloader.DownloadFileCompletedArgs FileDownloadCompleteArgs { get; private set; }
         public UpgradeVerInfo VersionInfo { get; private set; }
    }

}
