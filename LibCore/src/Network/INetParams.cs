namespace LibCore.Network
{
    /// <summary>
    /// 基础的网络参数
    /// </summary>
    public interface INetParams
    {
        /// <summary>
        /// 获取Host的schema
        /// </summary>
        string GetHostScheme();

        /// <summary>
        /// 获取网络请求的Host Name
        /// </summary>
        string GetHost();

        /// <summary>
        /// 获取端口
        /// </summary>
        string GetHostPort();

        /// <summary>
        /// 获取请求类型，GET、POST等等
        /// </summary>
        string GetContentType();
    }
}
