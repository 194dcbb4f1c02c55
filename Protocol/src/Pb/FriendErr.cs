#pragma warning disable 1591

#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pb {

  #region Enums
  /// <summary>
  /// 关注或好友错误码
  /// </summary>
  public enum FriendErr {
    /// <summary>
    /// Friend errors start at 30001; 30005 to 30008 and 30011 to 30019 are not defined here.
    /// </summary>
    [pbr::OriginalName("ErrNone")] ErrNone = 0,
    /// <summary>
    /// 您已和对方建立关系，请勿重复添加
    /// </summary>
    [pbr::OriginalName("ErrCodeAlready")] ErrCodeAlready = 30001,
    /// <summary>
    /// 推送失败
    /// </summary>
    [pbr::OriginalName("ErrCodePushFail")] ErrCodePushFail = 30002,
    /// <summary>
    /// 聊天关注数量超过上限
    /// </summary>
    [pbr::OriginalName("ErrCodeFollowLimit")] ErrCodeFollowLimit = 30003,
    /// <summary>
    /// 玩家不存在
    /// </summary>
    [pbr::OriginalName("ErrCodeNoPlayer")] ErrCodeNoPlayer = 30004,
    /// <summary>
    /// 对方已经是其他人的亲密。。
    /// </summary>
    [pbr::OriginalName("ErrTheyHasIntimate")] ErrTheyHasIntimate = 30009,
    /// <summary>
    /// 版本低，不支持。。。。
    /// </summary>
    [pbr::OriginalName("ErrIntimateVersionToLow")] ErrIntimateVersionToLow = 30010,
    /// <summary>
    /// 开发放其他错误码
    /// </summary>
    [pbr::OriginalName("ErrCustomMax")] ErrCustomMax = 30020,
    /// <summary>
    /// 打招呼内容非法
    /// </summary>
    [pbr::OriginalName("ErrGreetDirty")] ErrGreetDirty = 30021,
  }
  #endregion

}

#endregion Designer generated code
