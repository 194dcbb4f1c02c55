#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pb {

  #region Enums
  /// <summary>
  /// Binary protobuf writes only the integer, so changing a number breaks compatibility with peers,
  /// while renaming a C# member does not. Proto3 decodes an absent field as 0, which reads here as
  /// Success.
  /// </summary>
  public enum UserCode {
    [pbr::OriginalName("SUCCESS")] Success = 0,
    /// <summary>
    /// The numbers are not contiguous: 33007 to 33016, 33028 and 33030, for instance, have no
    /// member. An int cast to UserCode with such a value keeps its number, and ToString prints that
    /// number.
    /// </summary>
    [pbr::OriginalName("ErrUserKeyExpired")] ErrUserKeyExpired = 33001,
    [pbr::OriginalName("ErrUserBanAccount")] ErrUserBanAccount = 33002,
    [pbr::OriginalName("ErrUserBanIp")] ErrUserBanIp = 33003,
    [pbr::OriginalName("ErrUserNameIllegal")] ErrUserNameIllegal = 33004,
    [pbr::OriginalName("ErrUserRelogin")] ErrUserRelogin = 33005,
    [pbr::OriginalName("ErrUserNameDuplicate")] ErrUserNameDuplicate = 33006,
    [pbr::OriginalName("ErrUserWrongArgs")] ErrUserWrongArgs = 33017,
    [pbr::OriginalName("ErrUserFail")] ErrUserFail = 33018,
    [pbr::OriginalName("ErrUserHasBindBankCard")] ErrUserHasBindBankCard = 33019,
    [pbr::OriginalName("ErrUserBankNameNotEqual")] ErrUserBankNameNotEqual = 33020,
    [pbr::OriginalName("ErrUserNotWithdrawDay")] ErrUserNotWithdrawDay = 33021,
    [pbr::OriginalName("ErrUserNotBindBand")] ErrUserNotBindBand = 33022,
    [pbr::OriginalName("ErrUserHasWithdrawed")] ErrUserHasWithdrawed = 33023,
    [pbr::OriginalName("ErrUserLackDiamond")] ErrUserLackDiamond = 33024,
    [pbr::OriginalName("ErrUserBindMaliFail")] ErrUserBindMaliFail = 33025,
    [pbr::OriginalName("ErrUserBindBankCarFail")] ErrUserBindBankCarFail = 33026,
    [pbr::OriginalName("ErrUserNoRight")] ErrUserNoRight = 33027,
    [pbr::OriginalName("ErrUserPassword")] ErrUserPassword = 33029,
    [pbr::OriginalName("ErrUserBusy")] ErrUserBusy = 33031,
    [pbr::OriginalName("ErrUserBindIdCard")] ErrUserBindIdCard = 33032,
    [pbr::OriginalName("ErrUserNotAgree")] ErrUserNotAgree = 33033,
    [pbr::OriginalName("ErrUserNameDirty")] ErrUserNameDirty = 33034,  // 昵称中含有脏字
    /// <summary>
    /// ErrUserPassLength (33035) and ErrUserPasswdLength (33045) are separate codes, so a check
    /// against one never matches the other.
    /// </summary>
    [pbr::OriginalName("ErrUserPassLength")] ErrUserPassLength = 33035,
    [pbr::OriginalName("ErrUserKickOutRoom")] ErrUserKickOutRoom = 33036,  // 已经被踢出房间
    [pbr::OriginalName("ErrUserIndexTop")] ErrUserIndexTop = 33037,
    [pbr::OriginalName("ErrUserOffline")] ErrUserOffline = 33038,  // 连接断开
    [pbr::OriginalName("ErrUserPasswdLength")] ErrUserPasswdLength = 33045, // 密码长度需在6-16位之间
    [pbr::OriginalName("ErrUserPasswdEqual")] ErrUserPasswdEqual = 33046, // 密码不能与原密码相同
    [pbr::OriginalName("ErrUserOriginPasswd")] ErrUserOriginPasswd = 33047, // 原密码验证失败
    /// <summary>
    /// The C# name ErrUserSmscode differs in casing from its OriginalName ErrUserSMSCode, as
    /// ErrUser3RdError does from ErrUser3rdError. JSON formatting and parsing use the OriginalName
    /// text.
    /// </summary>
    [pbr::OriginalName("ErrUserSMSCode")] ErrUserSmscode = 33048, // 验证码验证失败
    [pbr::OriginalName("ErrUserBindPhone")] ErrUserBindPhone = 33049, // 绑定手机错误
    [pbr::OriginalName("ErrUserLoginTimeout")] ErrUserLoginTimeout = 33050, // 登录超时
    [pbr::OriginalName("ErrUserNamePasswd")] ErrUserNamePasswd = 33051, // 用户名和密码不匹配
    [pbr::OriginalName("ErrUser3rdError")] ErrUser3RdError = 33052, // 第三方授权验证失败
    [pbr::OriginalName("ErrUserBindPhoneRewardAgain")] ErrUserBindPhoneRewardAgain = 33053, // 重复领取绑定手机的奖励
    [pbr::OriginalName("ErrUserBindPhoneNot")] ErrUserBindPhoneNot = 33054, // 必须绑定手机才能操作
    [pbr::OriginalName("ErrUserBindPhoneEquel")] ErrUserBindPhoneEquel = 33055, // 绑定手机不能和之前手机相同
    [pbr::OriginalName("ErrUserBindPhoneErr")] ErrUserBindPhoneErr = 33056, // 修改绑定手机失败
	// 实名认证错误码
    [pbr::OriginalName("ErrUserCertificationInput")] ErrUserCertificationInput = 33074,  // 身份认证参数错误
    [pbr::OriginalName("ErrUserCertificationCardNoErr")] ErrUserCertificationCardNoErr = 33075,  // 认真身份证号错误
    [pbr::OriginalName("ErrUserCertificationFull")] ErrUserCertificationFull = 33076,  // 同一个身份证号注册达到上限
    [pbr::OriginalName("ErrUserCertificationBusy")] ErrUserCertificationBusy = 33077,  // 正在认证中, 请十分钟后重试
    [pbr::OriginalName("ErrUserCertificationCallback")] ErrUserCertificationCallback = 33078,  // 认证完成 回调验证错误
    [pbr::OriginalName("ErrUserCertificationFail")] ErrUserCertificationFail = 33079,  // 认证信息核对错误
    [pbr::OriginalName("ErrUserCertificationChangeGold")] ErrUserCertificationChangeGold = 33080,  // 修改金币失败
    /// <summary>
    /// The integers 33081 to 33084 also appear in Pb.UserIntCode with other meanings, so a bare
    /// number cannot be mapped back without knowing which enum the field is typed as.
    /// </summary>
    [pbr::OriginalName("ErrUserCertificationWithdraw")] ErrUserCertificationWithdraw = 33081,  // 提现失败
    [pbr::OriginalName("ErrUserHadCertified")] ErrUserHadCertified = 33082,  // 已经实名认证
    [pbr::OriginalName("ErrUserCertifyUpdateUserInfo")] ErrUserCertifyUpdateUserInfo = 33083,  // 更新用户信息失败
    [pbr::OriginalName("ErrUserCodeCertifyWord")] ErrUserCodeCertifyWord = 33084, // 真实姓名中含有非法字
    // 账单错误 
    [pbr::OriginalName("ErrUserBillSignature")] ErrUserBillSignature = 33090,  // 账单二次签名错误
    /// <summary>
    /// The bill errors run from 33090 to 33096 with no gaps and follow ErrUserCodeCertifyWord at
    /// 33084.
    /// </summary>
    [pbr::OriginalName("ErrUserBillFreeze")] ErrUserBillFreeze = 33091,  // 账单号已经冻结
    [pbr::OriginalName("ErrUserBillCheck")] ErrUserBillCheck = 33092,  // 账单校验错误
    [pbr::OriginalName("ErrUserBillClose")] ErrUserBillClose = 33093,  // 账单号已经关闭
    [pbr::OriginalName("ErrUserBillNone")] ErrUserBillNone = 33094,  // 账单号不存在
    [pbr::OriginalName("ErrUserBillNoRight")] ErrUserBillNoRight = 33095,  // 无权提取账单
    [pbr::OriginalName("ErrUserBillFileNotExist")] ErrUserBillFileNotExist = 33096,  // 账单文本文件不存在
  }

  #endregion

}

#endregion Designer generated code
