/*
 * Downloads each animated gift's package in the background, unzips it into a ".gift" folder under
 * app storage, and then makes sure a shared script used by big-gift animations exists there.
 * DownloadAnimationSource goes through the gift list and passes each animated gift to Download on
 * a worker thread. It writes the expected HTML path back onto the gift as soon as Download
 * returns, which happens once the download has started. Download picks a folder from the gift id
 * and the URL's "v" value, and returns early if that folder exists or the URL is already
 * downloading. Otherwise it starts an asynchronous download, and its completion handler renames,
 * unzips and flattens the archive. The list of in-flight URLs is the only shared state, and every
 * access to it holds a lock on the list itself.
 */
using ServiceApi.Gift;
using System;
using System.Collections.Generic;
using System.IO;
using System.Web;

namespace ServiceImpl.Gift
{
    class GiftDownloader
    {
        /// <summary>
        /// URLs whose download has started but not yet completed. Download adds to it and
        /// OnDownloadCompleted removes from it, each under a lock on this list.
        /// </summary>
        List<string> downloadingFileList = new List<string>();

        private const string BIG_GIFT_BASE_FILENAME = "createjs-2015.11.26.min.js";
        private const string BIG_GIFT_BASE_FILE_PATH = "pack://application:,,,/Resources/GiftModule/AnimateJs/createjs-2015.11.26.min.js";

        /// <summary>
        /// gift.xml中下载的礼物存放目录
        /// </summary>
        private string LocalGiftPath => Path.Combine(LibCore.CoreValue.Instance.AppStoragePath, ".gift");

        /// <summary>
        /// async void, so callers can't await it or see its exceptions. Each gift's failure is
        /// caught and passed to crashIfDebug, so one bad URL does not stop the loop over the rest.
        /// </summary>
        public async void DownloadAnimationSource(List<ServiceApi.Gift.Bean.Gift> giftConfig)
        {
            foreach (var gift in giftConfig)
            {
                // Only gifts whose getGifType() is 1 and that have a multi-animation URL are
                // fetched; all others are left unchanged.
                if (gift.getGifType() == 1 && !string.IsNullOrEmpty(gift.mMutAnimationUrl))
                {
                    try
                    {
                        string directoryPath = await DownloadAsync(gift.getGiftId(), gift.mMutAnimationUrl);
                        // Download returns once the download has started, so this HTML may not be
                        // on disk yet. Example: gift 7 with "?v=3" gives
                        // "<storage>/.gift/7_3/7.html".
                        gift.mMutAnimationSourcePath = Path.Combine(directoryPath, gift.getGiftId().ToString() + ".html");
                    }
                    catch (Exception ex)
                    {
                        LibCoreUtils.CoreUtils.crashIfDebug("Download Exception:" + ex.Message);
                    }
                }
            }


            // 检查大礼物动画需要的基础文件
            CheckBigGiftAnimateBaseFile();
        }



        /// <summary>
        /// 使用异步下载
        /// </summary>
        private async System.Threading.Tasks.Task<string> DownloadAsync(int giftId, string remoteFilePath)
        {
            // Runs Download on a thread-pool thread, so URI parsing, the directory check and the
            // lock don't run on the caller's thread.
            return await System.Threading.Tasks.Task.Run(() =>
            {
                return Download(giftId, remoteFilePath);
            });
        }

        private string Download(int giftId, string remoteFilePath)
        {
            // The "v" query value becomes part of the folder name, so a new version gets a new
            // folder. Example: gift 15 with "?v=2" gives ".gift/15_2", and with no "v" it gives
            // ".gift/15_". new Uri throws on a relative or malformed URL, and
            // DownloadAnimationSource catches that.
            var version = HttpUtility.ParseQueryString(new Uri(remoteFilePath).Query)?.Get("v");
            if (string.IsNullOrEmpty(version))
                version = "";
            string savePath = Path.Combine(LocalGiftPath, giftId.ToString() + "_" + version);
            // 该礼物已经存在，直接返回
            if (Directory.Exists(savePath))
            {
                Log.L.info(this, "{0} Exists,Return", savePath);
                return savePath;
            }

            lock (downloadingFileList)
            {
                // Duplicates are detected by URL, not by folder. A second caller for the same URL
                // gets the same path back before the download has finished.
                if (this.downloadingFileList.Contains(remoteFilePath))
                {
                    Log.L.info(this, "{0} Downloading...,Return", savePath);
                    return savePath;
                }

                Log.L.info("Download : " + remoteFilePath);

                this.downloadingFileList.Add(remoteFilePath);
            }
            // Each call creates its own downloader. The archive is saved to savePath itself, which
            // usually has no ".zip" extension, and UnZipGift handles that case.
            var downloader = LibCoreUtils.Downloader.DownLoadUtils.CreateDownloader(LibCore.CoreValue.Instance.AppStoragePath);
            downloader.DownloadFileCompleted += OnDownloadCompleted;
            downloader.DownloadFileAsync(new Uri(remoteFilePath), savePath);

            return savePath;
        }

        private void OnDownloadCompleted(object sender, FileDownloader.DownloadFileCompletedArgs eventArgs)
        {
            lock (this.downloadingFileList)
            {
                // The entry is removed by string equality between FileSource.ToString() and the
                // URL that Download added. Removal happens before the state check, so a failed URL
                // can be requested again.
                this.downloadingFileList.Remove(eventArgs.FileSource.ToString());
            }
            // Only Success leads to unzipping. Fail is only logged, and any other state does
            // nothing.
            if (eventArgs.State == FileDownloader.CompletedState.Success)
            {
                Log.L.info("Download Succeed : " + eventArgs.FileName);
                UnZipGift(eventArgs.FileName);
            }
            else if (eventArgs.State == FileDownloader.CompletedState.Fail)
            {
                Log.L.info("DownLoad Fail : " + eventArgs.FileName);
            }
        }

        private void UnZipGift(string zipFile)
        {
            // 如果下载后的文件没有.zip扩展名（版本号中的点不算扩展名）
            if (Path.GetExtension(zipFile) != ".zip")
            {
                // Example: "15_1.2" has extension ".2", not ".zip", so it becomes "15_1.2.zip".
                // Any existing file with that name is deleted first so that File.Move does not
                // throw.
                string zipFileName = zipFile + ".zip";
                try
                {
                    // 如果存在同名的zip文件则先删除已有的文件
                    if (File.Exists(zipFileName))
                    {
                        File.Delete(zipFileName);
                    }
                    // 重命名(添加.zip后缀)
                    File.Move(zipFile, zipFileName);

                    zipFile = zipFileName;
                }
                catch(Exception ex)
                {
                    Log.L.error($"操作gift文件失败 {ex}");

                    return;
                }
            }
            // The target folder is the archive name without ".zip". Example: ".gift/15_1.2.zip"
            // unzips into ".gift/15_1.2", which matches the folder Download checks when the
            // completion's FileName is the save path.
            string unZipDir = Path.Combine(Path.GetDirectoryName(zipFile), Path.GetFileNameWithoutExtension(zipFile));

            if (LibCoreUtils.Utils.FileUtils.UnZipToDirectory(zipFile, unZipDir))
            {
                // 一般解压压缩包后会出现一个相同的文件夹，此处将出现的这个文件夹全部重命名
                var dirInfo = new DirectoryInfo(unZipDir);

                // Moves the contents of every top-level subfolder up into unZipDir. This flattens
                // archives that wrap their files in a single folder.
                foreach (var d in dirInfo.GetDirectories())
                {
                    LibCoreUtils.Utils.FileUtils.MoveFilesRecursively(d, new DirectoryInfo(unZipDir));
                }
            }

            // 尝试删除zip文件
            try
            {
                // Runs whether or not unzipping succeeded. Only the rename-failure path above
                // returns before this point, and it leaves the downloaded file in place.
                File.Delete(zipFile);
            }
            catch(Exception ex)
            {
                Log.L.error($"文件删除失败 {ex}");
            }
        }

        /// <summary>
        /// async void with the work on a thread-pool task. It makes up to three attempts to copy
        /// the embedded resource into ".gift/js".
        /// </summary>
        private async void CheckBigGiftAnimateBaseFile()
        {
            await System.Threading.Tasks.Task.Run(() =>
            {
                // The loop stops when the file already exists or when a copy returns without
                // throwing. Only an exception leads to another try.
                for (var i = 0; i < 3; ++i)
                {
                    try
                    {
                        string savePath = Path.Combine(LocalGiftPath, "js", BIG_GIFT_BASE_FILENAME);
                        if (File.Exists(savePath))
                        {
                            break;
                        }

                        LibCoreUtils.Utils.FileUtils.CopyFileFromResource(BIG_GIFT_BASE_FILE_PATH, savePath);
                    }
                    catch (Exception ex)
                    {
                        Log.L.error($"CopyFileFromResource copy js to .gift directory failed. ERROR--{ex}");
                        continue;
                    }
                    // Reached only after a copy that did not throw. The catch block uses continue
                    // to skip this and retry.
                    break;
                }
            });
        }
    }
}
