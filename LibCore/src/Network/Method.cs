namespace LibCore.Network
{
    /// <summary>
    /// 请求方式
    /// </summary>
    public enum Method
    {
        /// <summary>
        /// GET访问
        /// </summary>
        GET,
        /// <summary>
        /// POST访问
        /// </summary>
        POST
    }
}
