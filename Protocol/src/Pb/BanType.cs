/*
 * Declares the Protobuf BanType enum, tying each C# member to its schema name through OriginalName
 * so that messages carry only the integer.
 */
#pragma warning disable 1591

#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pb {

  #region Enums
  /// <summary>
  /// BANTYPE
  /// </summary>
  public enum BanType {
    [pbr::OriginalName("BT_Zero")] BtZero = 0,
    [pbr::OriginalName("BT_Account")] BtAccount = 1,
    [pbr::OriginalName("BT_Speak")] BtSpeak = 2,
    [pbr::OriginalName("BT_Room")] BtRoom = 3,
    [pbr::OriginalName("BT_IP")] BtIp = 4,
    [pbr::OriginalName("BT_Device")] BtDevice = 5,
    [pbr::OriginalName("BT_TakeLeave")] BtTakeLeave = 6,
    /// <summary>
    /// Value 7 is skipped, so BtWarning is 8 rather than directly following BtTakeLeave.
    /// </summary>
    [pbr::OriginalName("BT_Warning")] BtWarning = 8,
    [pbr::OriginalName("BT_Top")] BtTop = 9,
    [pbr::OriginalName("BT_BroadcastFriend")] BtBroadcastFriend = 10,
    [pbr::OriginalName("BT_tickout_room")] BtTickoutRoom = 11,
  }
  #endregion

}

#endregion Designer generated code
