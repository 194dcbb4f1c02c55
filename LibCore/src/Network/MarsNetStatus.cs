namespace LibCore.Network
{
    /// <summary>
    /// 网络状态
    /// </summary>
    public enum MarsNetStatus
    {
        /// <summary>
        /// 未知
        /// </summary>
        kNetworkUnkown = -1,
        /// <summary>
        /// 网络不可用
        /// </summary>
        kNetworkUnavailable = 0,
        /// <summary>
        /// 检查网关失败
        /// </summary>
        kGateWayFailed = 1,      
        /// <summary>
        /// 服务端不可连接
        /// </summary>
        kServerFailed = 2,
        /// <summary>
        /// 连接中
        /// </summary>
        kConnecting = 3,
        /// <summary>
        /// 已经连接
        /// </summary>
        kConnected = 4,
        /// <summary>
        /// 服务器挂了
        /// </summary>
        kServerDown = 5
    }

}
