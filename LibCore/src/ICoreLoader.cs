namespace LibCore
{
    /// <summary>
    /// core加载器
    /// </summary>
    public interface ICoreLoader
    {
        /// <summary>
        /// 初始化服务
        /// </summary>
        void RegisterService();

        /// <summary>
        /// 初始化模块
        /// </summary>
        void RegisterModule();
    }
}
