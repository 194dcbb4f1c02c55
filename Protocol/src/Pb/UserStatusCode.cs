/*
 * Declares two protobuf enums for a user's session status. UserStatusErr holds error codes from
 * 37001 to 37006 with success at zero, and UserStatusCmdId holds command identifiers from 501001
 * to 501003. Both hold only values, and the numbers are what peers exchange.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pb {

  #region Enums
  public enum UserStatusErr {
    [pbr::OriginalName("UserStatusSUCCESS")] UserStatusSuccess = 0,
    [pbr::OriginalName("ErrUserStatusKeyExpired")] ErrUserStatusKeyExpired = 37001,
    [pbr::OriginalName("ErrUserStatusBanAccount")] ErrUserStatusBanAccount = 37002,
    [pbr::OriginalName("ErrUserStatusBanIp")] ErrUserStatusBanIp = 37003,
    [pbr::OriginalName("ErrUserStatusRelogin")] ErrUserStatusRelogin = 37004,
    [pbr::OriginalName("ErrUserStatusTakeLeave")] ErrUserStatusTakeLeave = 37005,
    [pbr::OriginalName("ErrUserStatusBanDevice")] ErrUserStatusBanDevice = 37006,
	// 用户登录失效，封禁码见UserCode
  }

  /// <summary>
  /// The command ids use a separate range from the 37xxx errors. An unset proto3 field decodes to
  /// the zero member UcUserStatusZero.
  /// </summary>
  public enum UserStatusCmdId {
    [pbr::OriginalName("UC_UserStatusZero")] UcUserStatusZero = 0,
    [pbr::OriginalName("UC_UserStatusRelogin")] UcUserStatusRelogin = 501001,  // 重复
    [pbr::OriginalName("UC_UserStatusTakeLeave")] UcUserStatusTakeLeave = 501002,   // 已离开
    [pbr::OriginalName("UC_UserStatusDeviceDisconnected")] UcUserStatusDeviceDisconnected = 501003   // 设备连接断开
  }
  #endregion

}

#endregion Designer generated code
