/*
 * Declares five Protobuf enums: FriendCmdId and IndexCmdId command ids, IndexTab tab ids, and the
 * IndexErr and CommonErr error codes. Messages carry only the numbers, and the OriginalName
 * attributes keep the schema names for reflection and JSON, so the numbers must stay fixed for
 * peers to agree.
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
  /// 关注玩家&好友 操作代码
  /// </summary>
  public enum FriendCmdId {
    /// <summary>
    /// Each enum here opens with a zero member, the proto3 default, so an unset field maps to a
    /// named value.
    /// </summary>
    [pbr::OriginalName("NONE200")] None200 = 0,
    [pbr::OriginalName("OPER_CMD_ID")] OperCmdId = 200103,
    [pbr::OriginalName("ONLINE_CMD_ID")] OnlineCmdId = 200104,
    [pbr::OriginalName("ENTER_ROOM")] EnterRoom = 200105,
    /// <summary>
    /// The Greet ids jump to 200200, leaving 200106 through 200199 unused in this enum.
    /// </summary>
    [pbr::OriginalName("GreetNovice")] GreetNovice = 200200,
    [pbr::OriginalName("GreetNotice")] GreetNotice = 200201,
  }

  /// <summary>
  /// 首页cmd code
  /// </summary>
  public enum IndexCmdId {
    [pbr::OriginalName("IC_IndexZero")] IcIndexZero = 0,
    /// <summary>
    /// Index command ids sit in a 2030xx block, apart from the 2001xx and 2002xx ids of
    /// FriendCmdId.
    /// </summary>
    [pbr::OriginalName("IC_ActivityRoom")] IcActivityRoom = 203001,
    [pbr::OriginalName("IC_SearchRoom")] IcSearchRoom = 203002,
    [pbr::OriginalName("IC_YoungModel")] IcYoungModel = 203003,
  }

  /// <summary>
  /// 首页Tab code
  /// </summary>
  public enum IndexTab {
    /// <summary>
    /// Tab ids run without gaps from 0 to 10.
    /// </summary>
    [pbr::OriginalName("TAB_Zore")] TabZore = 0,
    /// <summary>
    /// 新房
    /// </summary>
    [pbr::OriginalName("TAB_New")] TabNew = 1,
    /// <summary>
    /// 人气
    /// </summary>
    [pbr::OriginalName("TAB_Hot")] TabHot = 2,
    /// <summary>
    /// 精选
    /// </summary>
    [pbr::OriginalName("TAB_Recommend")] TabRecommend = 3,
    /// <summary>
    /// 标签
    /// </summary>
    [pbr::OriginalName("TAB_KeyWord")] TabKeyWord = 4,
    /// <summary>
    /// 厅
    /// </summary>
    [pbr::OriginalName("TAB_Call")] TabCall = 5,
    /// <summary>
    /// 推荐
    /// </summary>
    [pbr::OriginalName("TAB_SupperMan")] TabSupperMan = 6,
    /// <summary>
    /// 更多房间
    /// </summary>
    [pbr::OriginalName("TAB_MoreHot")] TabMoreHot = 7,
    /// <summary>
    /// 自定义TAB
    /// </summary>
    [pbr::OriginalName("TAB_UserDefine")] TabUserDefine = 8,
    /// <summary>
    /// json调整的key tab
    /// </summary>
    [pbr::OriginalName("TAB_TJ_KeyWord")] TabTjKeyWord = 9,
    /// <summary>
    /// 精选V2（聚合TAB:推荐+新房+精品+厅+精选房间）
    /// </summary>
    [pbr::OriginalName("TAB_Recommend_V2")] TabRecommendV2 = 10,
  }

  /// <summary>
  /// 首页err code
  /// </summary>
  public enum IndexErr {
    /// <summary>
    /// Only the zero member is defined, so any nonzero value arrives as an unnamed number.
    /// </summary>
    [pbr::OriginalName("ErrIndex_ZERO")] ErrIndexZero = 0,
  }

  /// <summary>
  /// 公共错误码
  /// </summary>
  public enum CommonErr {
    [pbr::OriginalName("ErrCodeNone")] ErrCodeNone = 0,
    /// <summary>
    /// These codes share numbers with AssetsMoneyLogType, where 10001 is Ltlgift. The enum type of
    /// the field, not the number, decides the meaning.
    /// </summary>
    [pbr::OriginalName("ErrCodeRedis")] ErrCodeRedis = 10001,
    [pbr::OriginalName("ErrCodeMysql")] ErrCodeMysql = 10002,
    [pbr::OriginalName("ErrCodeFrequency")] ErrCodeFrequency = 10003,
    [pbr::OriginalName("ErrCodeParam")] ErrCodeParam = 10004,
    [pbr::OriginalName("ErrCodeNoMatchObj")] ErrCodeNoMatchObj = 10005,
    [pbr::OriginalName("ErrCodeBusy")] ErrCodeBusy = 10006,
    /// <summary>
    /// Sits apart at 16666 rather than continuing the 10001 to 10006 sequence.
    /// </summary>
    [pbr::OriginalName("ErrCodeMaintain")] ErrCodeMaintain = 16666,
  }

  #endregion

}

#endregion Designer generated code
