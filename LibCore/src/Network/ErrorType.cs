namespace LibCore.Network
{
    /// <summary>
    /// 错误类型
    /// </summary>
    public enum ErrorType
    {
        /// <summary>
        /// 网络错误
        /// </summary>
        ERROR_NETWORK = 0,
        /// <summary>
        /// 逻辑错误
        /// </summary>
        ERROR_BIZ,
        /// <summary>
        /// 解包错误
        /// </summary>
        ERROR_DECODE_DATA,
        // Raised by the client itself: a request refused before sending, a handled failure, a
        // client-side error, and success.
        Request,
        Handle,
        CLIENT,
        Success,
    }
}
