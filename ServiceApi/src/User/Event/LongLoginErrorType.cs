/*
 * Error codes for the long-connection login, numbered 12 to 14.
 */
namespace ServiceApi.User.Event
{
    public enum LongLoginErrorType
    {
        LoginOtherDevice = 12,      // 在其它设备上登陆
        TakeLeave = 13,             // 离开房间
        DeviceDisconnected = 14,    // 没有连接到设备
    }
}
