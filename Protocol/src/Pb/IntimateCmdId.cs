#pragma warning disable 1591

#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pb {

  #region Enums
  /// <summary>
  /// 亲密关系 command id
  /// </summary>
  public enum IntimateCmdId {
    /// <summary>
    /// Intimate relationship commands use the 600xxx block; 600004 is not defined here.
    /// </summary>
    [pbr::OriginalName("IC_Zero")] IcZero = 0,
    /// <summary>
    /// 亲密关系申请
    /// </summary>
    [pbr::OriginalName("IC_IntimateApply")] IcIntimateApply = 600001,
    /// <summary>
    /// 亲密关系回复
    /// </summary>
    [pbr::OriginalName("IC_IntimateApplyResult")] IcIntimateApplyResult = 600002,
    /// <summary>
    /// 我的亲密关系
    /// </summary>
    [pbr::OriginalName("IC_IntimateFriend")] IcIntimateFriend = 600003,
    /// <summary>
    /// 解除关系
    /// </summary>
    [pbr::OriginalName("IC_IntimateDismiss")] IcIntimateDismiss = 600005,
    /// <summary>
    /// 亲密值 增长
    /// </summary>
    [pbr::OriginalName("IC_IntimateExpVal")] IcIntimateExpVal = 600006,
    /// <summary>
    /// 亲密度等级
    /// </summary>
    [pbr::OriginalName("IC_IntimateUpLevel")] IcIntimateUpLevel = 600007,
  }
  #endregion

}

#endregion Designer generated code
