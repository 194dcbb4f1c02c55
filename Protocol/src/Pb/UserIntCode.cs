/*
 * Declares Pb.UserIntCode, the results for binding a short user ID, with EuiSuccess as the zero
 * default and errors from 33081 to 33085.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pb {

  #region Enums
  public enum UserIntCode {
    [pbr::OriginalName("EUI_SUCCESS")] EuiSuccess = 0,
    /// <summary>
    /// These numbers overlap Pb.UserCode values 33081 to 33084, which mean certification and
    /// withdrawal errors there, so the declared enum of the field decides the meaning.
    /// </summary>
    [pbr::OriginalName("EUI_SHORT_ID_MORE")] EuiShortIdMore = 33081,         // 普通用户最长6位 尊贵5位 至尊4位
    [pbr::OriginalName("EUI_SHORT_ID_USED")] EuiShortIdUsed = 33082,         // 该ID已经被使用
    [pbr::OriginalName("EUI_SHORT_ID_BIND")] EuiShortIdBind = 33083,         // 无法重复绑定
    [pbr::OriginalName("EUI_SHORT_ID_NO")] EuiShortIdNo = 33084,             // ID格式错误
    [pbr::OriginalName("EUI_SHORT_ID_DEL")] EuiShortIdDel = 33085,             // 已经删除
  }
  #endregion
}
#endregion Designer generated code
