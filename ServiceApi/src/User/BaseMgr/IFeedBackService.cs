using LibCore.Network;
using System;
using System.Threading.Tasks;

namespace ServiceApi.User.BaseMgr
{
    /// <summary>
    /// Log upload and crash reports.
    /// </summary>
    public interface IFeedBackService
    {
        /// <summary>
        /// 用户反馈(默认(用户点击)日志报告和普通日志的文件大小都是4M，不可修改)
        /// </summary>
        /// <param name="content"></param>
        /// <param name="isAuto"></param>
        /// <returns></returns>
        Task<NetworkError> FeedBack(string content, Boolean isAuto, UploadCalback calback);

        /// <summary>
        /// 上传CrashDump文件
        /// </summary>
        /// <param name="exception"></param>
        void ReportCrashHappen(Exception exception);
    }
}
