/*
 * Declares Pb.WithdrawalType with two values, Personal and Room. Personal is zero, so an unset
 * proto3 field reads as a personal withdrawal.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pb {

  #region Enums
  public enum WithdrawalType {
    [pbr::OriginalName("PERSONAL")] Personal = 0,
    [pbr::OriginalName("ROOM")] Room = 1,
  }

  #endregion

}

#endregion Designer generated code
