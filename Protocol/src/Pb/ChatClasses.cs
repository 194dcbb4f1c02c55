#pragma warning disable 1591

#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pb {

  #region Enums
  public enum BillCmdId {
    [pbr::OriginalName("BillNone1")] BillNone1 = 0,
    /// <summary>
    /// Order commands continue the 4002xx block; the gift broadcast commands use 4001xx.
    /// </summary>
    [pbr::OriginalName("BillOrderMsgCmdId")] BillOrderMsgCmdId = 400206,
    [pbr::OriginalName("BillOrderRedCmdId")] BillOrderRedCmdId = 400207,
  }

  /// <summary>
  /// Bill文件种类
  /// </summary>
  public enum BillFileType {
    /// <summary>
    /// FtPicture is zero and therefore the default, so an unset file type reads as a picture.
    /// </summary>
    [pbr::OriginalName("FT_Picture")] FtPicture = 0,
    [pbr::OriginalName("FT_Voice")] FtVoice = 1,
  }

  /// <summary>
  /// 单子历史 查询种类
  /// </summary>
  public enum BillHistory {
    [pbr::OriginalName("BH_ZERO")] BhZero = 0,
    /// <summary>
    /// 我是发布订单的类型条件
    /// </summary>
    [pbr::OriginalName("BH_Accept")] BhAccept = 1,
    /// <summary>
    /// 我是接单哥的类型条件
    /// </summary>
    [pbr::OriginalName("BH_Order")] BhOrder = 2,
    /// <summary>
    /// BhAll is a separate value and is not BhAccept combined with BhOrder as flags; 1 | 2 happens
    /// to equal 3, but the type is not declared with flags.
    /// </summary>
    [pbr::OriginalName("BH_All")] BhAll = 3,
  }

  /// <summary>
  /// 时间范围查询条件
  /// </summary>
  public enum BillHistoryTime {
    /// <summary>
    /// BhtZero is only the unset default; BhtAll, value 1, is the explicit request for all time.
    /// </summary>
    [pbr::OriginalName("BHT_ZERO")] BhtZero = 0,
    /// <summary>
    /// 全部
    /// </summary>
    [pbr::OriginalName("BHT_All")] BhtAll = 1,
    /// <summary>
    /// 本月
    /// </summary>
    [pbr::OriginalName("BHT_ThisMonth")] BhtThisMonth = 2,
    /// <summary>
    /// 上个月
    /// </summary>
    [pbr::OriginalName("BHT_LastMonth")] BhtLastMonth = 3,
    /// <summary>
    /// 本周
    /// </summary>
    [pbr::OriginalName("BHT_ThisWeek")] BhtThisWeek = 4,
    /// <summary>
    /// 今日
    /// </summary>
    [pbr::OriginalName("BHT_Today")] BhtToday = 5,
  }

  /// <summary>
  /// 哥哥对于订单只能是 系统强制操作
  /// </summary>
  public enum BillIntOrderOper {
    /// <summary>
    /// These forced operations are numbered 1 to 6 and share the wire type with no other enum, so a
    /// value here is not the same thing as the BillOrder_Status value with the same number.
    /// </summary>
    [pbr::OriginalName("BOInt_ZERO")] BointZero = 0,
    /// <summary>
    /// 系统强制拒绝
    /// </summary>
    [pbr::OriginalName("BOInt_SysRefuse")] BointSysRefuse = 1,
    /// <summary>
    /// 系统强制接单结算
    /// </summary>
    [pbr::OriginalName("BOInt_SysSettlement")] BointSysSettlement = 2,
    /// <summary>
    /// 系统强制退款
    /// </summary>
    [pbr::OriginalName("BOInt_SysRefund")] BointSysRefund = 3,
    /// <summary>
    /// 系统强制删除订单
    /// </summary>
    [pbr::OriginalName("BOInt_DelOrderId")] BointDelOrderId = 4,
    /// <summary>
    /// 用户投诉退款
    /// </summary>
    [pbr::OriginalName("BOInt_Boss_Complaint")] BointBossComplaint = 5,
    /// <summary>
    /// 系统解锁订单
    /// </summary>
    [pbr::OriginalName("BOInt_SysUnlock")] BointSysUnlock = 6,
  }

  /// <summary>
  /// 老板对于订单的操作
  /// </summary>
  public enum BillOrderOper {
    /// <summary>
    /// There is no value 1; the numbers 2 to 5 match BostatusAccept to BostatusRefuse, and
    /// BoBossCancel (6) does not line up with status 9.
    /// </summary>
    [pbr::OriginalName("BO_ZERO")] BoZero = 0,
    /// <summary>
    /// 老板开放意向。。 逻辑已经
    /// </summary>
    [pbr::OriginalName("BO_Accept")] BoAccept = 2,
    /// <summary>
    /// 开始配玩
    /// </summary>
    [pbr::OriginalName("BO_Deliver")] BoDeliver = 3,
    /// <summary>
    /// 配玩结算
    /// </summary>
    [pbr::OriginalName("BO_ConfirmDeliver")] BoConfirmDeliver = 4,
    /// <summary>
    /// 滚蛋
    /// </summary>
    [pbr::OriginalName("BO_Refuse")] BoRefuse = 5,
    /// <summary>
    /// 老板主动撤销
    /// </summary>
    [pbr::OriginalName("BO_BOSS_CANCEL")] BoBossCancel = 6,
  }

  /// <summary>
  /// 订单状态
  /// </summary>
  public enum BillOrder_Status {
    /// <summary>
    /// The status walks from 1 (ordered) through 2 and 3 to 4 (settled); 5 and above are end or
    /// forced states set by the player, system or operations.
    /// </summary>
    [pbr::OriginalName("BOStatus_ZERO")] BostatusZero = 0,
    /// <summary>
    /// 下单状态
    /// </summary>
    [pbr::OriginalName("BOStatus_Order")] BostatusOrder = 1,
    /// <summary>
    /// 接单状态
    /// </summary>
    [pbr::OriginalName("BOStatus_Accept")] BostatusAccept = 2,
    /// <summary>
    /// 配玩中
    /// </summary>
    [pbr::OriginalName("BOStatus_Deliver")] BostatusDeliver = 3,
    /// <summary>
    /// 配玩结算
    /// </summary>
    [pbr::OriginalName("BOStatus_ConfirmDeliver")] BostatusConfirmDeliver = 4,
    /// <summary>
    /// 拒绝
    /// </summary>
    [pbr::OriginalName("BOStatus_Refuse")] BostatusRefuse = 5,
    /// <summary>
    /// 系统拒绝
    /// </summary>
    [pbr::OriginalName("BOStatus_Sys_Refuse")] BostatusSysRefuse = 6,
    /// <summary>
    /// 系统强制结算
    /// </summary>
    [pbr::OriginalName("BOStatus_Settlement")] BostatusSettlement = 7,
    /// <summary>
    /// 系统强制退款
    /// </summary>
    [pbr::OriginalName("BOStatus_Refund")] BostatusRefund = 8,
    /// <summary>
    /// 老板主动取消
    /// </summary>
    [pbr::OriginalName("BOStatus_Cancel")] BostatusCancel = 9,
    /// <summary>
    /// 用户投诉退款
    /// </summary>
    [pbr::OriginalName("BOStatus_Complaint_Refund")] BostatusComplaintRefund = 10,
    /// <summary>
    /// 运营解锁
    /// </summary>
    [pbr::OriginalName("BOStatus_Order_Unlock")] BostatusOrderUnlock = 11,
  }

  public enum BillPlayerCheckStatus {
    /// <summary>
    /// BpcReChecking and BpcReCheckedFail (4 and 5) track a second review apart from the first
    /// review values 1 to 3.
    /// </summary>
    [pbr::OriginalName("BPC_None")] BpcNone = 0,
    /// <summary>
    /// 审核中
    /// </summary>
    [pbr::OriginalName("BPC_CHECKING")] BpcChecking = 1,
    /// <summary>
    /// 成功
    /// </summary>
    [pbr::OriginalName("BPC_CHECKED_SUCC")] BpcCheckedSucc = 2,
    /// <summary>
    /// 失败
    /// </summary>
    [pbr::OriginalName("BPC_CHECKED_FAIL")] BpcCheckedFail = 3,
    /// <summary>
    /// 重新审核中
    /// </summary>
    [pbr::OriginalName("BPC_RE_CHECKING")] BpcReChecking = 4,
    /// <summary>
    /// 失败
    /// </summary>
    [pbr::OriginalName("BPC_RE_CHECKED_FAIL")] BpcReCheckedFail = 5,
  }

  public enum BillPlayerStatus {
    /// <summary>
    /// BpNone is only the unset default; the real states start at 1.
    /// </summary>
    [pbr::OriginalName("BP_NONE")] BpNone = 0,
    [pbr::OriginalName("BP_OPEN")] BpOpen = 1,
    [pbr::OriginalName("BP_CLOSE")] BpClose = 2,
    [pbr::OriginalName("BP_FREEZE")] BpFreeze = 3,
  }

  /// <summary>
  /// 哥哥接单技能状态
  /// </summary>
  public enum BillSkill_Status {
    /// <summary>
    /// Normal is zero, so a skill with no status set counts as open.
    /// </summary>
    [pbr::OriginalName("BSkill_Status_Normal")] BskillStatusNormal = 0,
    [pbr::OriginalName("BSkill_Status_Closed")] BskillStatusClosed = 1,
  }

  public enum BillType {
    /// <summary>
    /// Income and consume start at 1, so an unset type is never taken as either.
    /// </summary>
    [pbr::OriginalName("BT_ZERO")] BtZero = 0,
    [pbr::OriginalName("BT_INCOME")] BtIncome = 1,
    [pbr::OriginalName("BT_CONSUME")] BtConsume = 2,
  }

  /// <summary>
  /// 属性值，带备注
  /// </summary>
  public enum ButtonType {
    [pbr::OriginalName("BTYPE_ZERO")] BtypeZero = 0,
    /// <summary>
    /// 确认类按钮
    /// </summary>
    [pbr::OriginalName("BTYPE_CONFIRM")] BtypeConfirm = 1,
    /// <summary>
    /// 取消类按钮
    /// </summary>
    [pbr::OriginalName("BTYPE_CANCEL")] BtypeCancel = 2,
  }

  /// <summary>
  /// 截图举报种类
  /// </summary>
  public enum CertifType {
    /// <summary>
    /// CtChat is 255 and not 2, so code must not treat these values as a dense range.
    /// </summary>
    [pbr::OriginalName("CT_VOICE")] CtVoice = 0,
    [pbr::OriginalName("CT_GAME")] CtGame = 1,
    [pbr::OriginalName("CT_CHAT")] CtChat = 255,
  }

  public enum ChairStatus {
    /// <summary>
    /// 打开
    /// </summary>
    [pbr::OriginalName("CS_OPEN")] CsOpen = 0,
    /// <summary>
    /// 关闭
    /// </summary>
    [pbr::OriginalName("CS_CLOSE")] CsClose = 1,
  }

  /// <summary>
  /// 点击类型
  /// </summary>
  public enum ClickType {
    /// <summary>
    /// ClickBroadFriend is zero and therefore the default when the field is unset.
    /// </summary>
    [pbr::OriginalName("CLICK_BROAD_FRIEND")] ClickBroadFriend = 0,
    [pbr::OriginalName("CLICK_RECOMMEND")] ClickRecommend = 1,
    [pbr::OriginalName("CLICK_PERSONAL")] ClickPersonal = 2,
    /// <summary>
    /// 新版本推荐页
    /// </summary>
    [pbr::OriginalName("ClICK_RECOMMEND_V2")] ClIckRecommendV2 = 3,
  }

  public enum ConfirmWinnerOption {
    /// <summary>
    /// CwoNone means no option was chosen, which is different from CwoNoWinner (1).
    /// </summary>
    [pbr::OriginalName("CWO_NONE")] CwoNone = 0,
    [pbr::OriginalName("CWO_NO_WINNER")] CwoNoWinner = 1,
    [pbr::OriginalName("CWO_ANNOUNCE_WINNER")] CwoAnnounceWinner = 2,
  }

  /// <summary>
  /// 砸蛋命令ID
  /// </summary>
  public enum CrackEggCmdId {
    /// <summary>
    /// Egg commands use the 4011xx block; 401105 and 401106 are not defined here.
    /// </summary>
    [pbr::OriginalName("NONE401")] None401 = 0,
    /// <summary>
    /// 持久化砸蛋电量
    /// </summary>
    [pbr::OriginalName("CRACK_CMD_ID")] CrackCmdId = 401101,
    /// <summary>
    /// 开奖(CrackEggAward)
    /// </summary>
    [pbr::OriginalName("OPEN_CMD_ID")] OpenCmdId = 401102,
    /// <summary>
    /// 全服砸蛋次数最多的玩家广播
    /// </summary>
    [pbr::OriginalName("CRACK_SHIFT")] CrackShift = 401103,
    /// <summary>
    /// 50次广播
    /// </summary>
    [pbr::OriginalName("CRACK_SHIFT_NOTICE")] CrackShiftNotice = 401104,
    /// <summary>
    /// 砸蛋热点时间段广播
    /// </summary>
    [pbr::OriginalName("CRACK_HOUR")] CrackHour = 401107,
    /// <summary>
    /// 持久化幸运值
    /// </summary>
    [pbr::OriginalName("CRACK_LUCK_CMD_ID")] CrackLuckCmdId = 401108,
    /// <summary>
    /// 服务器通知客户端幸运值发生变
    /// </summary>
    [pbr::OriginalName("CRACK_LUCK_GAIN")] CrackLuckGain = 401109,
    /// <summary>
    /// 服务器通知客户端幸运值已满
    /// </summary>
    [pbr::OriginalName("CRACK_LUCK_NOTICE")] CrackLuckNotice = 401110,
    /// <summary>
    /// 砸蛋时间段
    /// </summary>
    [pbr::OriginalName("CRACK_TIME")] CrackTime = 401111,
  }

  public enum DeviceType {
    /// <summary>
    /// The device values are spaced out (1, 20, 40, 80, 100) and are separate values, not bit
    /// flags.
    /// </summary>
    [pbr::OriginalName("DT_UNKNOWN")] DtUnknown = 0,
    [pbr::OriginalName("DT_FLASHPLAYER")] DtFlashplayer = 1,
    [pbr::OriginalName("DT_ANDROID_PHONE")] DtAndroidPhone = 20,
    [pbr::OriginalName("DT_IOS_PHONE")] DtIosPhone = 40,
    [pbr::OriginalName("DT_WINDOWS_ASSISTANT")] DtWindowsAssistant = 80,
    /// <summary>
    /// 带有修改后参数的机器人
    /// </summary>
    [pbr::OriginalName("DT_ROBOT")] DtRobot = 100,
  }

  /// <summary>
  /// Effect--规则
  /// </summary>
  public enum EffectTimeType {
    /// <summary>
    /// Effect 获得
    /// </summary>
    [pbr::OriginalName("EffectTimeTypeAwary")] Awary = 0,
    /// <summary>
    /// Effect 佩戴时效
    /// </summary>
    [pbr::OriginalName("EffectTimeTypeUse")] Use = 1,
  }

  /// <summary>
  /// Tips Type
  /// </summary>
  public enum EffectTipsType {
    /// <summary>
    /// 获得
    /// </summary>
    [pbr::OriginalName("EffectTipsTypeGain")] Gain = 0,
    /// <summary>
    /// 超时
    /// </summary>
    [pbr::OriginalName("EffectTipsTypeTimeout")] Timeout = 1,
  }

  /// <summary>
  /// Effect--道具类型
  /// </summary>
  public enum EffectType {
    /// <summary>
    /// Members drop the EffectType prefix in C# but keep it in the wire name.
    /// </summary>
    [pbr::OriginalName("EffectTypeNone")] None = 0,
    /// <summary>
    /// 聊天框特效
    /// </summary>
    [pbr::OriginalName("EffectTypeChatLight")] ChatLight = 1,
    /// <summary>
    /// 入场特效
    /// </summary>
    [pbr::OriginalName("EffectTypeEnterEffect")] EnterEffect = 2,
    /// <summary>
    /// 麦位特效
    /// </summary>
    [pbr::OriginalName("EffectTypeChairEffect")] ChairEffect = 3,
    /// <summary>
    /// 入场光效
    /// </summary>
    [pbr::OriginalName("EffectTypeEnterLight")] EnterLight = 4,
    /// <summary>
    /// 用户名片
    /// </summary>
    [pbr::OriginalName("EffectTypeUserCard")] UserCard = 5,
    /// <summary>
    /// 土豪气泡
    /// </summary>
    [pbr::OriginalName("EffectTypeGiftKing")] GiftKing = 6,
    /// <summary>
    /// 气泡前缀
    /// </summary>
    [pbr::OriginalName("EffectTypeChanPrefix")] ChanPrefix = 7,
  }

  /// <summary>
  /// 玩家&好友标识
  /// </summary>
  public enum FriendType {
    /// <summary>
    /// FtBan is negative; protobuf sends negative enum values as 10-byte varints, and code that
    /// treats these values as unsigned or as an index will break.
    /// </summary>
    [pbr::OriginalName("FT_STRANGER")] FtStranger = 0,
    [pbr::OriginalName("FT_BAN")] FtBan = -1,
    /// <summary>
    /// Follow (1) and friend (2) combine to FtFollowFriend (3) as a number, but the type is not
    /// declared with flags.
    /// </summary>
    [pbr::OriginalName("FT_FOLLOW")] FtFollow = 1,
    [pbr::OriginalName("FT_FRIEND")] FtFriend = 2,
    /// <summary>
    /// 好友且已关注
    /// </summary>
    [pbr::OriginalName("FT_FOLLOW_FRIEND")] FtFollowFriend = 3,
  }

  /// <summary>
  /// 订单信息
  /// 订单信息的type类型
  /// </summary>
  public enum GenrationOrderMsgType {
    /// <summary>
    /// The zero member is the unset default; only OrderGMsgBill marks a bill message.
    /// </summary>
    [pbr::OriginalName("ORDER_G_MSG_NONE")] OrderGMsgNone = 0,
    [pbr::OriginalName("ORDER_G_MSG_BILL")] OrderGMsgBill = 1,
  }

  public enum GiftBgType {
    /// <summary>
    /// Runwy is 999 and set apart from the colours 1 to 4, so the values are not a contiguous
    /// range.
    /// </summary>
    [pbr::OriginalName("GiftBgTypeNone")] None = 0,
    [pbr::OriginalName("GiftBgTypeBule")] Bule = 1,
    [pbr::OriginalName("GiftBgTypePink")] Pink = 2,
    [pbr::OriginalName("GiftBgTypeOrange")] Orange = 3,
    [pbr::OriginalName("GiftBgTypePurple")] Purple = 4,
    /// <summary>
    /// 游艇
    /// </summary>
    [pbr::OriginalName("GiftBgTypeRunwy")] Runwy = 999,
  }

  /// <summary>
  /// 单个送礼动画命令ID
  /// </summary>
  public enum GiftCmdId {
    [pbr::OriginalName("GiftNone1")] GiftNone1 = 0,
    /// <summary>
    /// Gift broadcast commands use the 4001xx block.
    /// </summary>
    [pbr::OriginalName("GiftBroadCmdId")] GiftBroadCmdId = 400101,
    [pbr::OriginalName("MagicGiftBroadCmdId")] MagicGiftBroadCmdId = 400102,
  }

  /// <summary>
  ///礼物动态广播类型
  /// </summary>
  public enum GiftDynamicType {
    [pbr::OriginalName("GiftDyNone")] GiftDyNone = 0,
    /// <summary>
    /// Zero means no dynamic broadcast.
    /// </summary>
    [pbr::OriginalName("GiftDyWeekStar")] GiftDyWeekStar = 1,
  }

  /// <summary>
  ///礼物，第几天领封包
  /// </summary>
  public enum GiftNewUserDay {
    /// <summary>
    /// Zero is the paid default, and days one to three match their numbers.
    /// </summary>
    [pbr::OriginalName("NewUserDayPay")] NewUserDayPay = 0,
    [pbr::OriginalName("NewUserDayOne")] NewUserDayOne = 1,
    [pbr::OriginalName("NewUserDayTwo")] NewUserDayTwo = 2,
    [pbr::OriginalName("NewUserDayThree")] NewUserDayThree = 3,
  }

  /// <summary>
  ///相册 发送类型
  /// </summary>
  public enum ImagesSendMode {
    /// <summary>
    /// IsmHead is zero, so an unset send mode reads as the head image.
    /// </summary>
    [pbr::OriginalName("ISM_HEAD")] IsmHead = 0,
    [pbr::OriginalName("ISM_ROOM")] IsmRoom = 1,
    [pbr::OriginalName("ISM_ALBUMS")] IsmAlbums = 2,
  }
  #endregion

}

#endregion Designer generated code
