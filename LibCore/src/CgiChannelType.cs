/// <summary>
/// Bit flags that pick the short-connection channel, the long-connection channel, or both through
/// All (value 3).
/// </summary>
public enum CgiChannelType
{
    /**
     * 短连接
     */
    CgiChannelType_ShortConn = 1 << 0,
    /**
     * 长连接
     */
    CgiChannelType_LongConn = 1 << 1,
    CgiChannelType_All = CgiChannelType_ShortConn | CgiChannelType_LongConn
}
