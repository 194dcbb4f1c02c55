/*
 * Declares report calls for app start and exit, for user login and logout by user id, and for the
 * channel name.
 */
using LibCore.Service;

namespace ServiceApi.App
{
    /// <summary>
    /// 应用事件上报服务
    /// </summary>
    public interface IAppEventReporterService:   IXService
    {
        void AppStart();
        void AppExit();
        void UserLogined(long uid);
        void UserLogout(long uid);

        void ReportChannelName(string channelName);
    }
}
