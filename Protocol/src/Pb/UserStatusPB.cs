/*
 * Protobuf enum types for package Pb. Each member's OriginalName attribute keeps its .proto
 * spelling, so protobuf reflection and JSON formatting can map between that spelling and the C#
 * name. Every enum here has a member with value 0, which is what a message field holds when it is
 * unset.
 */
using pbr = global::Google.Protobuf.Reflection;

namespace Pb {
  public enum ASessExpand_Type {
    [pbr::OriginalName("ASE_Type_Zero")] AseTypeZero = 0,
    [pbr::OriginalName("ASE_Type_ChangePower")] AseTypeChangePower = 1,
  }

  /// <summary>
  /// No member has value 1. A 1 read off the wire still parses, as an unnamed numeric value of this
  /// enum.
  /// </summary>
  public enum ASessExpand_Value {
    [pbr::OriginalName("ASE_Value_Zero")] AseValueZero = 0,
    [pbr::OriginalName("ASE_Value_QQ")] AseValueQq = 2,
    [pbr::OriginalName("ASE_Value_WeChat")] AseValueWeChat = 3,
  }

  public enum AccountFlags {
    [pbr::OriginalName("AF_ZERO")] AfZero = 0,
    [pbr::OriginalName("AF_PHONE_VERIFIED")] AfPhoneVerified = 1,
    [pbr::OriginalName("AF_BIND_DEVICE")] AfBindDevice = 2,
  }

  /// <summary>
  /// The values jump from 3 to 10, so members can't be treated as a dense ordinal range.
  /// </summary>
  public enum AccountType {
    [pbr::OriginalName("AT_DEV")] AtDev = 0,
    [pbr::OriginalName("AT_NATIVE")] AtNative = 1,
    [pbr::OriginalName("AT_QQ")] AtQq = 2,
    [pbr::OriginalName("AT_WEIXIN")] AtWeixin = 3,
    [pbr::OriginalName("AT_CHINA_MOBILE")] AtChinaMobile = 10,
    [pbr::OriginalName("AT_CHINA_TELECOM")] AtChinaTelecom = 11,
  }

  public enum ActUserImgStatus {
    [pbr::OriginalName("Act_Img_Status_Un_Handle")] ActImgStatusUnHandle = 0,
    [pbr::OriginalName("Act_Img_Status_Pass")] ActImgStatusPass = 1,
    [pbr::OriginalName("Act_Img_Status_Un_Pass")] ActImgStatusUnPass = 2,
  }

  public enum ActUserImgType {
    [pbr::OriginalName("Act_Img_Type_Null")] ActImgTypeNull = 0,
    [pbr::OriginalName("Act_Img_Type_header")] ActImgTypeHeader = 1,
    [pbr::OriginalName("Act_Img_Type_Dync")] ActImgTypeDync = 2,
  }

  public enum AssetsCmdId {
    [pbr::OriginalName("AssetsNone1")] AssetsNone1 = 0,
    /// <summary>
    /// These are wire identifiers, 300101 to 300105, not ordinals. The zero member is the only one
    /// outside that block.
    /// </summary>
    [pbr::OriginalName("AssetsMoneyCmdId")] AssetsMoneyCmdId = 300101,
    [pbr::OriginalName("AssetsBagCmdId")] AssetsBagCmdId = 300102,
    [pbr::OriginalName("AssetsEffectPlayer")] AssetsEffectPlayer = 300103,
    [pbr::OriginalName("AssetsEffectRoom")] AssetsEffectRoom = 300104,
    [pbr::OriginalName("AssetsEffectTips")] AssetsEffectTips = 300105,
  }

  /// <summary>
  /// The members fall into two numeric blocks, 1 to 11 and 10001 to 10006. Code that buckets log
  /// types by value must handle both.
  /// </summary>
  public enum AssetsGiftLogType {
    [pbr::OriginalName("AssetsGiftLogNone")] AssetsGiftLogNone = 0,
    [pbr::OriginalName("LTGCrackEgg")] LtgcrackEgg = 1,
    [pbr::OriginalName("LTGAdmin")] Ltgadmin = 2,
    [pbr::OriginalName("LTGGemStore")] LtggemStore = 3,
    [pbr::OriginalName("LTGTransfer")] Ltgtransfer = 4,
    [pbr::OriginalName("LTG520Act")] Ltg520Act = 5,
    [pbr::OriginalName("LTGNoviceReward")] LtgnoviceReward = 6,
    [pbr::OriginalName("LTG1111Act")] Ltg1111Act = 7,
    [pbr::OriginalName("LTGActivity")] Ltgactivity = 8,
    [pbr::OriginalName("LTGDeferGift")] LtgdeferGift = 9,
    [pbr::OriginalName("LTGGActivity")] Ltggactivity = 10,
    [pbr::OriginalName("LTGBINDPHONEREWARD")] Ltgbindphonereward = 11,
    [pbr::OriginalName("LTLSendGift")] LtlsendGift = 10001,
    [pbr::OriginalName("Use")] Use = 10002,
    [pbr::OriginalName("LTLAdmin")] Ltladmin = 10003,
    [pbr::OriginalName("LTLActGift")] LtlactGift = 10004,
    [pbr::OriginalName("LTGINTIMATE")] Ltgintimate = 10005,
    [pbr::OriginalName("LTLBillGift")] LtlbillGift = 10006,
  }

}
