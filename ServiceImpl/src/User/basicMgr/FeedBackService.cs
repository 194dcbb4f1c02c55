/*
 * Sends feedback and crash logs to the server. When an unhandled exception is reported, a crash
 * flag, the process id and the date are written to settings. On the next login, the log files for
 * that date are zipped and sent as automatic feedback, and then those three settings are cleared.
 * Manual feedback zips today's logs instead. Each request carries the session token, the text, an
 * auto flag of 1 or 0, and the zipped log bytes.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using LibCore;
using LibCore.Network;
using LibCoreUtils.Utils;
using Log;
using Protocol.Api.OldApi;
using ServiceApi.User.BaseMgr;
using ServiceApi.User.Bean;

namespace ServiceImpl.User.basicMgr
{
    public class FeedBackService : IFeedBackService
    {
        /// <summary>
        /// These settings keys are shared by ReportCrashHappen, onLogin and UploadLastCrashLogFile.
        /// </summary>
        private const string KEY_CRASH = "MarkCrash";
        private const string KEY_CRASH_PID = "MarkCrashPID";
        private const string KEY_CRASH_DATE = "MarkCrashDate";
        /// <summary>
        /// Log file names are matched on dates in this form.
        /// </summary>
        private const string DATA_FORMAT = "yyyyMMdd";

        private UserSession mSession;
        public string UpLoadUrl = "";

        public FeedBackService(UserSession mMasterSession)
        {
            mSession = mMasterSession;
        }

        /// <summary>
        /// 登陆成功时回调。检测上传Crash文件
        /// </summary>
        public async void onLogin()
        {
            if (CoreValue.Instance.CoreSettings.GetBoolValue(KEY_CRASH, false))
            {
                // The returned error is not checked, and the crash settings are cleared once the
                // awaited upload completes.
                await UploadLastCrashLogFile(string.Format("[Crash-DrateZo]{0}", ((UserBean)mSession.GetMasterProfile()).Id), true, null);
                CoreValue.Instance.CoreSettings.SetBoolValue(KEY_CRASH, false);
                CoreValue.Instance.CoreSettings.SetIntValue(KEY_CRASH_PID, 0);
                CoreValue.Instance.CoreSettings.SetStringValue(KEY_CRASH_DATE, "");
            }
        }

        public async Task<NetworkError> FeedBack(string content, bool isAuto, UploadCalback calback)
        {
            L.info(this, "Feedback : {0}", content);

            var req = new FeedBackReq
            {
                Key = mSession.getToken(),
                Text = content,
                IsAuto = isAuto ? 1 : 0
            };
            // Passes the running process id and today's date.
            req.LogFileBytes = await GetLogFileBytesAsync(Process.GetCurrentProcess().Id,
                DateTime.Now.ToString(DATA_FORMAT));
            return (await new FeedBack(req).Execute<FeedBackRes>()).Error;
        }

        private async Task<NetworkError> UploadLastCrashLogFile(string content, bool isAuto, UploadCalback calback)
        {
            int lastCrashPID = CoreValue.Instance.CoreSettings.GetIntValue(KEY_CRASH_PID, 0);
            string lastCrashDate = CoreValue.Instance.CoreSettings.GetStringValue(KEY_CRASH_DATE, "");
            // 0 is both the default and the value onLogin resets to, so it means no crash was
            // recorded. In that case a client error with code -1 is returned and no request is
            // sent.
            if (lastCrashPID == 0)
            {
                L.error("Send Crash Log file failed.Last Pid is invalid.");
                return new NetworkError(ErrorType.CLIENT, -1, "配置中保存的上次崩溃的进程ID无法解析。");
            }

            L.info(this, "Feedback : {0}", content);
            var req = new FeedBackReq
            {
                Key = mSession.getToken(),
                Text = content,
                IsAuto = isAuto ? 1 : 0
            };
            // Passes the date saved at crash time, so the logs from that day are gathered.
            req.LogFileBytes = await GetLogFileBytesAsync(lastCrashPID, lastCrashDate);
            return (await new FeedBack(req).Execute<FeedBackRes>()).Error;
        }

        public void ReportCrashHappen(Exception exception)
        {
            L.error("Crash OnUnhandledException : " + exception);
            // Only settings are written here, and the upload waits until the next login.
            CoreValue.Instance.CoreSettings.SetBoolValue(KEY_CRASH, true);
            CoreValue.Instance.CoreSettings.SetIntValue(KEY_CRASH_PID, Process.GetCurrentProcess().Id);
            CoreValue.Instance.CoreSettings.SetStringValue(KEY_CRASH_DATE, DateTime.Now.ToString(DATA_FORMAT));
        }

        private Task<byte[]> GetLogFileBytesAsync(int pid, string timeString)
        {
            return Task.Run(() =>
            {
                // Flushes pending log output so the zip includes the latest entries.
                L.SyncFlush();
                var di = new DirectoryInfo(CoreValue.Instance.AppLogPath);
                // Picks the files whose names end with the date string followed by .xlog.
                var fileInfos = di.GetFiles("*" + timeString + ".xlog");
                var list = new System.Collections.Generic.List<string>();
                foreach (var fileInfo in fileInfos)
                {
                    list.Add(Path.Combine(CoreValue.Instance.AppLogPath, fileInfo.Name));
                }

                var zipName = FileUtils.CompressFile("logZip.zip", list.ToArray());
                if (string.IsNullOrEmpty(zipName))
                {
                    // When compression yields no file name, a one-byte array is sent in place of a
                    // zip.
                    return new byte[1];
                }

                return File.ReadAllBytes(zipName);
            });
        }
    }
}
