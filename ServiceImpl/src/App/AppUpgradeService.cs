/*
 * Checks the server for a newer version, reports upgrade results, and downloads the upgrade
 * description and installer package. GetDescription waits for its download through a
 * TaskCompletionSource that the completion callback completes, then caches the text for later
 * calls. StartDownloadInstallerPkg returns at once and reports completion through
 * PkgDownloadCompleteEvent.
 */
using FileDownloader;
using LibCore;
using LibCoreUtils.Downloader;
using LibCore.Network;
using Protocol.Api.UserStatus;
using ServiceApi.App;
using ServiceApi.App.Bean;
using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;

namespace ServiceImpl.App
{
	internal class AppUpgradeService : LibCore.Service.AbsXService, IAppUpgrade
	{
		/// <summary>
		/// Null until the first GetDescription call; after that it is returned as is, even if it
		/// stayed empty because the download or the read failed.
		/// </summary>
		private string upgradeDescription;

		private TaskCompletionSource<bool> tcs;

		public event EventHandler<DownloadPkgCompletedArgs> PkgDownloadCompleteEvent;

		public override void onStart()
		{
			base.onStart();
		}

		public override void onStop()
		{
			base.onStop();
		}

		public override void onLogin()
		{
			base.onLogin();
		}

		public override void onLogout()
		{
			base.onLogout();
		}

		public async Task<UpgradeVerInfo> CheckUpgrade(long uid, string curVer, string chName)
		{
			NetworkResult<Pb.UpgradeVersionRes> res = await new AppVersionUpgradeInfo(new Pb.UpgradeVersionReq
			{
				SourceVersion = curVer,
				Uid = uid,
				Channel = chName
			}).Execute<Pb.UpgradeVersionRes>();
			UpgradeVerInfo upgradeVerInfo = new UpgradeVerInfo();
			// On any failure the caller gets an UpgradeVerInfo with none of the response fields
			// copied in, rather than null or an exception.
			if (!res.IsSuccess || res.Response == null)
			{
				Log.L.error("Request for app version upgrade info failed.Network error. " + res.Error);
				return upgradeVerInfo;
			}
			upgradeVerInfo.UpgradeID = res.Response.Vid;
			upgradeVerInfo.UpgradeType = res.Response.Type;
			upgradeVerInfo.TargetVersion = res.Response.TargetVersion;
			upgradeVerInfo.DescUrl = res.Response.Description;
			upgradeVerInfo.PkgUrl = res.Response.Pkg;
			return upgradeVerInfo;
		}

		public async Task<NetworkError> ReportUpgradeResult(long uid, int upgradeID, string curVer)
		{
			// Only the request error is returned; the response body is dropped.
			return (await new ReportAppUpgradeInfo(new Pb.UpgradeCountReq
			{
				Vid = upgradeID,
				TargetVersion = curVer,
				Uid = uid
			}).Execute<Pb.UpgradeCountRes>()).Error;
		}

		public async Task<string> GetDescription(string dstPath, UpgradeVerInfo verinfo)
		{
			if (upgradeDescription != null)
			{
				return upgradeDescription;
			}
			// Because the cache is set to an empty string before the download starts, a second
			// call made while it runs returns "" at once instead of starting another download.
			upgradeDescription = "";
			tcs = new TaskCompletionSource<bool>();
			// The local file takes the last segment of DescUrl, so a URL ending in notes.txt is
			// saved as notes.txt inside dstPath.
			string fileName = Path.GetFileName(verinfo.DescUrl);
			dstPath = Path.Combine(dstPath, fileName);
			IFileDownloader downloader = DownLoadUtils.CreateDownloader(CoreValue.Instance.AppStoragePath);
			downloader.DownloadFileCompleted += delegate(object sender, DownloadFileCompletedArgs eventArgs)
			{
				if (eventArgs.State == CompletedState.Succeeded)
				{
					Log.L.info("Download Succeed : " + eventArgs.FileName);
					readDescriptionFileContent(eventArgs.FileName);
				}
				else if (eventArgs.State == CompletedState.Failed)
				{
					Log.L.info("DownLoad Description Failed : " + eventArgs.FileName);
				}
				// Completed for every finish state, so the await below also ends on failure and
				// returns whatever text is held.
				tcs.SetResult(result: true);
			};
			downloader.DownloadFileAsync(new Uri(verinfo.DescUrl), dstPath);
			await tcs.Task;
			return upgradeDescription;
		}

		private void readDescriptionFileContent(string filePath)
		{
			try
			{
				StreamReader streamReader = new StreamReader(filePath, Encoding.UTF8);
				upgradeDescription = streamReader.ReadToEnd();
			}
			catch (Exception ex)
			{
				Log.L.error(string.Format("Upgrade: read downloaded description file failed.{0}", ex));
			}
		}

		public string StartDownloadInstallerPkg(string dstPath, UpgradeVerInfo verInfo, EventHandler<DownloadPkgCompletedArgs> completEvt)
		{
			string fileName = Path.GetFileName(verInfo.PkgUrl);
			dstPath = Path.Combine(dstPath, fileName);
			// Only a directory at this path stops the download, returning an empty string; an
			// existing file of that name does not.
			if (Directory.Exists(dstPath))
			{
				Log.L.info((object)this, "{0} Exists,Return", (object)dstPath);
				return string.Empty;
			}
			IFileDownloader downloader = DownLoadUtils.CreateDownloader(CoreValue.Instance.AppStoragePath);
			downloader.DownloadFileCompleted += delegate(object sender, DownloadFileCompletedArgs eventArgs)
			{
				if (eventArgs.State == CompletedState.Succeeded)
				{
					Log.L.info("Download Succeed : " + eventArgs.FileName);
				}
				else if (eventArgs.State == CompletedState.Failed)
				{
					Log.L.info("DownLoad pkg Failed : " + eventArgs.FileName);
				}
				DownloadPkgCompletedArgs e = new DownloadPkgCompletedArgs(verInfo, eventArgs);
				// Raised for every finish state with the version info and the raw download result,
				// so handlers must check the state themselves.
				this.PkgDownloadCompleteEvent?.Invoke(this, e);
			};
			try
			{
				downloader.DownloadFileAsync(new Uri(verInfo.PkgUrl), dstPath);
			}
			catch (Exception ex)
			{
				Log.L.error("Error in DownloadFileAsync for StartDownloadInstallerPkg.Url=" + verInfo.PkgUrl + " dstPath=" + dstPath + " Ex=" + ex.ToString());
			}
			// completEvt is added after the download has been started, and each call adds its
			// handler again, so a handler passed twice runs twice.
			PkgDownloadCompleteEvent += completEvt;
			// The combined path is returned even when starting the download threw.
			return dstPath;
		}
	}
}
