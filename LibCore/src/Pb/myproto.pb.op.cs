using pbr = global::Google.Protobuf.Reflection;

namespace Pb
{
    #region Enums
    /// <summary>
    /// 协议类型
    /// </summary>
    public enum OperationType
    {
        /// <summary>
        ///心跳协议，应答由CGI返回 (Client -> Server)
        /// </summary>
        [pbr::OriginalName("OP_HEARTBEAT")] OpHeartbeat = 0,
        /// <summary>
        /// 短信验证码 (Client -> Server)
        /// </summary>
        [pbr::OriginalName("OP_SEND_SMS")] OpSendSms = 5,
        /// <summary>
        ///Server告知Client需要Re-Auth (Server -> Client)
        /// </summary>
        [pbr::OriginalName("OP_DISCONNECT_REPLY")] OpDisconnectReply = 6,
        /// <summary>
        ///登陆协议,应答由CGI返回 (Client -> Server )
        /// </summary>
        [pbr::OriginalName("OP_AUTH")] OpAuth = 1,
        /// <summary>
        ///房间切换请求 (Client -> Server)
        /// </summary>
        [pbr::OriginalName("OP_ROOM_CHANGE")] OpRoomChange = 2,
        /// <summary>
        ///测试连接通道 (Client -> Server )
        /// </summary>
        [pbr::OriginalName("OP_TEST")] OpTest = 254,
        /// <summary>
        /// 测试连接通道响应 (Server -> Client)
        /// </summary>
        [pbr::OriginalName("OP_TEST_REPLY")] OpTestReply = 255,
    }

    #endregion
}
