using LibCore.Service;

namespace ServiceApi.App
{
    /// <summary>
    ///  应用基本服务： 软件升级，记录应用基本行为等等
    /// </summary>
    public interface IAppService : IXService
    {
        /// <summary>
        /// app相关会话
        /// </summary>
        /// <returns></returns>
        IAppSession GetAppSession();
    }
}
