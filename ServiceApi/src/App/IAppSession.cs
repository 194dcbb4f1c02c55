namespace ServiceApi.App
{
    /// <summary>
    /// 应用信息会话
    /// </summary>
    public interface IAppSession
    {
        /// <summary>
        /// 应用信息
        /// </summary>
        /// <returns></returns>
        AppInfo GetAppInfo();
    }
}
