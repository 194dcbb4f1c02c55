namespace LibCore
{
    /// <summary>
    /// 模块化基础接口
    /// </summary>
    public interface IBaseModule
    {
        /// <summary>
        /// 当前模块启动
        /// </summary>
        void OnStart();

        /// <summary>
        /// 当前模块暂停
        /// </summary>
        void OnStop();

    }
}
