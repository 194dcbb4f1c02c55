/*
 * Declares Pb.WelfareSataus, the states of a welfare task, numbered 0 to 5 with no gaps.
 * StatusNoStart is the zero value that an unset field decodes to.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pb {

  #region Enums
  public enum WelfareSataus {
    /// <summary>
    ///未开始
    /// </summary>
    [pbr::OriginalName("Status_No_Start")] StatusNoStart = 0,
    /// <summary>
    ///进行中
    /// </summary>
    [pbr::OriginalName("Status_Doing")] StatusDoing = 1,
    /// <summary>
    ///领取奖励
    /// </summary>
    [pbr::OriginalName("Status_Wait_Receive")] StatusWaitReceive = 2,
    /// <summary>
    ///完成
    /// </summary>
    [pbr::OriginalName("Status_Completed")] StatusCompleted = 3,
    /// <summary>
    ///已结束
    /// </summary>
    [pbr::OriginalName("Status_Past")] StatusPast = 4,
    /// <summary>
    /// StatusOver has no summary of its own. As with the other members, only its integer, 5,
    /// crosses the binary wire.
    /// </summary>
    [pbr::OriginalName("Status_Over")] StatusOver = 5,
  }

  #endregion

}

#endregion Designer generated code
