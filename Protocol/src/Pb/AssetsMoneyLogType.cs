#pragma warning disable 1591

#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pb {

  #region Enums
  /// <summary>
  /// Codes fall into two bands: members whose names start Ltg use values below 100, and members
  /// whose names start Ltl use values from 10001 upward. Both bands skip numbers, so a new member
  /// must take a number not listed here.
  /// </summary>
  public enum AssetsMoneyLogType {
    /// <summary>
    /// Zero is the proto3 default, so a field that was never set reads back as AssetsMoneyLogNone.
    /// </summary>
    [pbr::OriginalName("AssetsMoneyLogNone")] AssetsMoneyLogNone = 0,
    [pbr::OriginalName("LTGGift")] Ltggift = 1,
    [pbr::OriginalName("LTGCallMakeDeal")] LtgcallMakeDeal = 2,
    [pbr::OriginalName("LTGCallDealShare")] LtgcallDealShare = 3,
    [pbr::OriginalName("LTGLotteryDice")] LtglotteryDice = 4,
    /// <summary>
    /// Values 5 and 6 are not defined, so an incoming 5 or 6 is kept as an unnamed enum value
    /// instead of failing to parse.
    /// </summary>
    [pbr::OriginalName("LTGCharge")] Ltgcharge = 7,
    [pbr::OriginalName("LTGMainTask")] LtgmainTask = 11,
    [pbr::OriginalName("LTGIssueAdmin")] LtgissueAdmin = 13,
    [pbr::OriginalName("LTGConvertGiftTicket")] LtgconvertGiftTicket = 15,
    [pbr::OriginalName("LTGConvertGiftTicketRoom")] LtgconvertGiftTicketRoom = 16,
    [pbr::OriginalName("LTGChargeYearBag")] LtgchargeYearBag = 17,
    /// <summary>
    /// The numbers from 18 through 37 are unassigned here.
    /// </summary>
    [pbr::OriginalName("LTGRoomCharge")] LtgroomCharge = 38,
    [pbr::OriginalName("LTGGiftTicketRollBack")] LtggiftTicketRollBack = 39,
    [pbr::OriginalName("LTGRegister")] Ltgregister = 40,
    [pbr::OriginalName("LTGInviteCharge")] LtginviteCharge = 41,
    [pbr::OriginalName("LTGGiftDefer")] LtggiftDefer = 42,
    [pbr::OriginalName("LTGActMoney")] LtgactMoney = 43,
    [pbr::OriginalName("LTGGiftDeferCancel")] LtggiftDeferCancel = 44,
    [pbr::OriginalName("LTGAActivity")] Ltgaactivity = 45,
    [pbr::OriginalName("LTGBINDPHONE")] Ltgbindphone = 46,
    [pbr::OriginalName("LTGBillTick")] LtgbillTick = 47,
    [pbr::OriginalName("LTGBillBack")] LtgbillBack = 48,
    /// <summary>
    /// The second band starts at 10001 and skips several numbers, for example 10005 through 10022.
    /// </summary>
    [pbr::OriginalName("LTLGift")] Ltlgift = 10001,
    [pbr::OriginalName("LTLGiftTicketWithDraw")] LtlgiftTicketWithDraw = 10002,
    [pbr::OriginalName("LTLCallMake")] LtlcallMake = 10003,
    [pbr::OriginalName("LTLLotteryDice")] LtllotteryDice = 10004,
    [pbr::OriginalName("LTLGiftTicket")] LtlgiftTicket = 10023,
    [pbr::OriginalName("LTLConvertGiftTicket")] LtlconvertGiftTicket = 10024,
    [pbr::OriginalName("LTLGoldAdmin")] LtlgoldAdmin = 10027,
    [pbr::OriginalName("LTLRoomPwdTicket")] LtlroomPwdTicket = 10028,
    [pbr::OriginalName("LTLCrackEgg")] LtlcrackEgg = 10030,
    [pbr::OriginalName("LTLGemStore")] LtlgemStore = 10031,
    [pbr::OriginalName("LTLChargeReport")] LtlchargeReport = 10032,
    [pbr::OriginalName("LTLBuyRockGoodNum")] LtlbuyRockGoodNum = 10033,
    [pbr::OriginalName("LTLHeadline")] Ltlheadline = 10034,
    [pbr::OriginalName("LTLGiftDeder")] LtlgiftDeder = 10035,
    [pbr::OriginalName("LTLActivity")] Ltlactivity = 10036,
    [pbr::OriginalName("LTLBill")] Ltlbill = 10037,
  }
  #endregion

}

#endregion Designer generated code
