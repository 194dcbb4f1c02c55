namespace LibCore
{
    /// <summary>
    /// 发布环境
    /// </summary>
    public enum RunEnv
    {
        /// <summary>
        /// Environments passed to InitEnv; declared order gives Debug 0, Test 1, Product 2.
        /// </summary>
        Debug, Test, Product
    }
    /// <summary>
    /// 配置提供者
    /// </summary>
    public interface IConfigProvider
    {
        /// <summary>
        /// 初始化默认的配置
        /// </summary>
        void InitDefault();

        /// <summary>
        /// 初始化一个环境的配置
        /// </summary>
        void InitEnv(RunEnv runEnv);
    }
}
