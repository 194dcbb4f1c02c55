/*
 * Declares the numeric enumerations used by the Pb protocol messages: result codes, category
 * types, feature switches, player flag numbers, online states and message kinds. No methods or
 * state live here. The integer of each member is what protocol buffers put on the wire. The
 * pbr::OriginalName attribute keeps the identifier as written in the schema, and Google.Protobuf
 * uses it when formatting or parsing JSON. The first member of every enum is zero, so a field left
 * at its default decodes to that member. Changing a number alters what already-encoded data means
 * to the other side, while renaming a C# member leaves the wire untouched.
 */
using pbr = global::Google.Protobuf.Reflection;
namespace Pb {
  public enum IntimateErr {
    /// <summary>
    /// Zero is the default value. Every other member here lies between 38001 and 38036, so a test
    /// against IntimateSuccess alone treats each of them as not equal to it, including ErrIsSuccess
    /// (38030).
    /// </summary>
    [pbr::OriginalName("Intimate_SUCCESS")] IntimateSuccess = 0,
    [pbr::OriginalName("ErrIntimateFull")] ErrIntimateFull = 38001,
    [pbr::OriginalName("ErrTargetIntimateFull")] ErrTargetIntimateFull = 38002,
    [pbr::OriginalName("ErrGenstoneNotEnough")] ErrGenstoneNotEnough = 38003,
    [pbr::OriginalName("ErrTargetOffline")] ErrTargetOffline = 38004,
    [pbr::OriginalName("ErrIntimateAlready")] ErrIntimateAlready = 38005,
    [pbr::OriginalName("ErrNoCard")] ErrNoCard = 38006,
    [pbr::OriginalName("ErrApplyGenstoneNotEnough")] ErrApplyGenstoneNotEnough = 38007,
    [pbr::OriginalName("ErrUpdateRelFail")] ErrUpdateRelFail = 38008,
    [pbr::OriginalName("ErrIS_SUCCESS")] ErrIsSuccess = 38030,
    [pbr::OriginalName("ErrIS_EXP_LACK")] ErrIsExpLack = 38031,
    [pbr::OriginalName("ErrIS_GOLD_LACK")] ErrIsGoldLack = 38032,
    [pbr::OriginalName("ErrIS_EXP_OR_GOLD_LACK")] ErrIsExpOrGoldLack = 38033,
    [pbr::OriginalName("ErrIS_INTIMATE_TYPE")] ErrIsIntimateType = 38034,
    [pbr::OriginalName("ErrIS_NOT_INTIMATE")] ErrIsNotIntimate = 38035,
    [pbr::OriginalName("ErrIS_NOT_GOODS")] ErrIsNotGoods = 38036,
    /// <summary>
    /// These two drop back to 38010 and 38011 after the 38030 run, and declaration order carries no
    /// meaning. Enum.GetValues returns members sorted by value, so it places 38010 and 38011
    /// between 38008 and 38030.
    /// </summary>
    [pbr::OriginalName("ErrIntimateValNotEnough")] ErrIntimateValNotEnough = 38010,
    [pbr::OriginalName("ErrIntimateExpNotEnough")] ErrIntimateExpNotEnough = 38011,
  }

  /// <summary>
  /// 亲密度类型
  /// </summary>
  public enum IntimateType {
    /// <summary>
    /// Zero sits apart from the named kinds, which run without gaps from 2000 to 2005. All is 3000,
    /// so a range test such as value &gt;= Initmate &amp;&amp; value &lt;= Only matches the six
    /// kinds and excludes both InitmateNone and All.
    /// </summary>
    [pbr::OriginalName("Initmate_None")] InitmateNone = 0,
    [pbr::OriginalName("Initmate")] Initmate = 2000,
    [pbr::OriginalName("Love")] Love = 2001,
    [pbr::OriginalName("Loyal")] Loyal = 2002,
    [pbr::OriginalName("Honor")] Honor = 2003,
    [pbr::OriginalName("Angel")] Angel = 2004,
    [pbr::OriginalName("Only")] Only = 2005,
    [pbr::OriginalName("All")] All = 3000,
  }

  /// <summary>
  /// LoadClick 点击的类型
  /// </summary>
  public enum LoadClickType {
    [pbr::OriginalName("LCT_ZERO")] LctZero = 0,
    /// <summary>
    /// Besides the zero default, only the values 1 and 2 are named.
    /// </summary>
    [pbr::OriginalName("LCT_INTIMATE_DETAIL")] LctIntimateDetail = 1,
    [pbr::OriginalName("LCT_INTIMATE_STORE")] LctIntimateStore = 2,
  }

  /// <summary>
  /// 登录类型
  /// </summary>
  public enum LoginType {
    /// <summary>
    /// LtDev holds the zero value, so a login type left at its default decodes as LtDev rather than
    /// as a separate empty member. The values 0 to 5 run without gaps.
    /// </summary>
    [pbr::OriginalName("LT_DEV")] LtDev = 0,
    [pbr::OriginalName("LT_NATIVE")] LtNative = 1,
    [pbr::OriginalName("LT_QQ")] LtQq = 2,
    [pbr::OriginalName("LT_WEIXIN")] LtWeixin = 3,
    [pbr::OriginalName("LT_SMS")] LtSms = 4,
    [pbr::OriginalName("LT_QUICK")] LtQuick = 5,
  }

  public enum LuckyDrawStage {
    /// <summary>
    /// The stages are numbered 0 to 2 in declared order, with LdsNone as the default.
    /// </summary>
    [pbr::OriginalName("LDS_NONE")] LdsNone = 0,
    [pbr::OriginalName("LDS_SIGN_UP")] LdsSignUp = 1,
    [pbr::OriginalName("LDS_RESULT")] LdsResult = 2,
  }

  /// <summary>
  /// 房间抽奖类型
  /// </summary>
  public enum LuckyDrawType {
    /// <summary>
    /// LdtSignUp is 2 while LuckyDrawStage.LdsSignUp is 1. The two are separate types with
    /// different numbers, so casting one enum to the other by value changes the member.
    /// </summary>
    [pbr::OriginalName("LDT_NONE")] LdtNone = 0,
    [pbr::OriginalName("LDT_IMMEDIATELY")] LdtImmediately = 1,
    [pbr::OriginalName("LDT_SIGN_UP")] LdtSignUp = 2,
  }

  /// <summary>
  /// 声音昵称屏蔽模式
  /// </summary>
  public enum ModelNameSet {
    /// <summary>
    /// WhitelistDel takes the zero value, so a field of this type left at its default decodes as
    /// WhitelistDel rather than as a neutral member.
    /// </summary>
    [pbr::OriginalName("WHITELIST_DEL")] WhitelistDel = 0,
    [pbr::OriginalName("WHITELIST_ADD")] WhitelistAdd = 1,
  }

  /// <summary>
  /// 通用模块开关
  /// </summary>
  public enum ModelOnOffStatus {
    /// <summary>
    /// AllOff is the zero default, and Whitelist is a third state, numbered 2, beside the two
    /// all-or-nothing ones.
    /// </summary>
    [pbr::OriginalName("ALL_OFF")] AllOff = 0,
    [pbr::OriginalName("ALL_ON")] AllOn = 1,
    [pbr::OriginalName("WHITELIST")] Whitelist = 2,
  }
  public enum NoticeType {
    /// <summary>
    /// NtZero is the default, and the values 1 to 3 run without gaps.
    /// </summary>
    [pbr::OriginalName("NT_ZERO")] NtZero = 0,
    [pbr::OriginalName("NT_CERTIFY")] NtCertify = 1,
    [pbr::OriginalName("NT_TOAST")] NtToast = 2,
    [pbr::OriginalName("NT_FORCE_LOGOUT")] NtForceLogout = 3,
  }
  public enum OnOffType {
    /// <summary>
    /// YearBag holds zero, so an OnOffType left at its default reads as YearBag. The numbers 2 to 4
    /// and 15 have no member. C# still stores such a number in the enum, where Enum.IsDefined
    /// returns false and ToString yields the digits; for example, (OnOffType)15 prints "15".
    /// </summary>
    [pbr::OriginalName("YEAR_BAG")] YearBag = 0,
    [pbr::OriginalName("CRACK_EGG")] CrackEgg = 1,
    /// <summary>
    /// 2015-08-26 废弃
    /// </summary>
    [pbr::OriginalName("GP")] Gp = 5,
    [pbr::OriginalName("IAPP")] Iapp = 6,
    /// <summary>
    /// 拉新
    /// </summary>
    [pbr::OriginalName("INVITE")] Invite = 7,
    /// <summary>
    /// 2015-08-26 废弃
    /// </summary>
    [pbr::OriginalName("INDEX_CATEGORY")] IndexCategory = 8,
    [pbr::OriginalName("IOXINBAO")] Ioxinbao = 9,
    [pbr::OriginalName("GUARD")] Guard = 10,
    [pbr::OriginalName("WEEK_STAR")] WeekStar = 11,
    [pbr::OriginalName("EVENT_520")] Event520 = 12,
    [pbr::OriginalName("WORLD_CUP")] WorldCup = 13,
    [pbr::OriginalName("REAL_IDENTITY")] RealIdentity = 14,
    [pbr::OriginalName("ANNIVERSARY")] Anniversary = 16,
    /// <summary>
    /// 新手导演
    /// </summary>
    [pbr::OriginalName("NOVICE_GIFT")] NoviceGift = 17,
    /// <summary>
    /// TjUser, TjPersonal, TjNew and TjUserdefine share a prefix but sit at 18, 19, 24 and 25, so
    /// no single range test covers them as one block.
    /// </summary>
    [pbr::OriginalName("TJ_USER")] TjUser = 18,
    [pbr::OriginalName("TJ_PERSONAL")] TjPersonal = 19,
    [pbr::OriginalName("MOON_FESTIVAL")] MoonFestival = 20,
    [pbr::OriginalName("VELVEVIK_WEALTH")] VelvevikWealth = 21,
    [pbr::OriginalName("DE_LOVELY")] DeLovely = 22,
    [pbr::OriginalName("EVENT_11")] Event11 = 23,
    [pbr::OriginalName("TJ_NEW")] TjNew = 24,
    [pbr::OriginalName("TJ_USERDEFINE")] TjUserdefine = 25,
    [pbr::OriginalName("ROOM_TIP")] RoomTip = 26,
    [pbr::OriginalName("BONUS_POOL")] BonusPool = 27,
    [pbr::OriginalName("SHORT_ID")] ShortId = 28,
    [pbr::OriginalName("TIME_COUNT")] TimeCount = 29,
    [pbr::OriginalName("HEAD_LINE")] HeadLine = 30,
    [pbr::OriginalName("TIAO_TIAO")] TiaoTiao = 31,
    [pbr::OriginalName("IOXINBAO_2")] Ioxinbao2 = 32,
    [pbr::OriginalName("TIAO_TIAO_SCREEN")] TiaoTiaoScreen = 33,
    [pbr::OriginalName("ROOM_ENTER")] RoomEnter = 34,
    [pbr::OriginalName("ROOM_PATTERN_HIGH_QUALITY")] RoomPatternHighQuality = 35,
    [pbr::OriginalName("IOXINBAO_2_BANNER")] Ioxinbao2Banner = 36,
    [pbr::OriginalName("REGISTER_PASSWORD")] RegisterPassword = 37,
    [pbr::OriginalName("AUTH_LOGIN_UI")] AuthLoginUi = 38,
    [pbr::OriginalName("HOT_SONG")] HotSong = 39,
    [pbr::OriginalName("INTIMATE_EXP")] IntimateExp = 40,
    [pbr::OriginalName("USER_DATA_EDIT")] UserDataEdit = 41,
    [pbr::OriginalName("ACTIVITY_TYPE")] ActivityType = 42,
    [pbr::OriginalName("ACTIVITY")] Activity = 43,
    [pbr::OriginalName("PC_LIMIT_LOGIN")] PcLimitLogin = 44,
    [pbr::OriginalName("CLAN")] Clan = 45,
    [pbr::OriginalName("BIND_PHONE")] BindPhone = 46,
    [pbr::OriginalName("LOGIN_BIND_PHONE")] LoginBindPhone = 47,
    [pbr::OriginalName("TC")] Tc = 48,
    [pbr::OriginalName("CERTIFICATION")] Certification = 49,
    [pbr::OriginalName("CERTIFICATION_ROOM_SHOW")] CertificationRoomShow = 50,
    [pbr::OriginalName("CERTIFICATION_ROOM_WIN_OPEN_CLOSE")] CertificationRoomWinOpenClose = 51,
    /// <summary>
    /// 三级运营开关 开始到 63
    /// </summary>
    [pbr::OriginalName("CERTIFY_WORD")] CertifyWord = 52,
    [pbr::OriginalName("CERTIFY_CHAIR")] CertifyChair = 53,
    [pbr::OriginalName("CERTIFY_UPDATE_USER_INFO")] CertifyUpdateUserInfo = 54,
    [pbr::OriginalName("CERTIFY_BROADCAST_FRIEND")] CertifyBroadcastFriend = 55,
    [pbr::OriginalName("CERTIFY_HEAD_LINE")] CertifyHeadLine = 56,
    [pbr::OriginalName("CERTIFY_TIAO_TIAO")] CertifyTiaoTiao = 57,
    /// <summary>
    /// This OriginalName is spelled in mixed case, unlike its neighbours, and JSON output uses
    /// exactly "Young_Model" for value 58.
    /// </summary>
    [pbr::OriginalName("Young_Model")] YoungModel = 58,
    [pbr::OriginalName("CERTIFY_OWNWE_ENTER_ROOM")] CertifyOwnweEnterRoom = 59,
    [pbr::OriginalName("BILL_ORDER")] BillOrder = 60,
    [pbr::OriginalName("ROOM_LUCKY_DRAW")] RoomLuckyDraw = 61,
    /// <summary>
    /// 62 is the largest value declared. From 16 up to here every number has a member.
    /// </summary>
    [pbr::OriginalName("PC_ACTIVITY")] PcActivity = 62,
  }
  public enum OnlineStateType {
    /// <summary>
    /// The values 0, 20, 80 and 100 rise with member order, so numeric comparisons follow that
    /// order. For example, state &gt;= OstBackground holds for OstBackground (80) and OstOnline
    /// (100) but not for OstDisconnected (20).
    /// </summary>
    [pbr::OriginalName("OST_OFFLINE")] OstOffline = 0,
    [pbr::OriginalName("OST_DISCONNECTED")] OstDisconnected = 20,
    [pbr::OriginalName("OST_BACKGROUND")] OstBackground = 80,
    [pbr::OriginalName("OST_ONLINE")] OstOnline = 100,
  }

  /// <summary>
  /// BEGIN 关注相关
  /// </summary>
  public enum OperType {
    /// <summary>
    /// None2001 is the zero default. Block and Unblock still exist as members, so 3 and 4 still
    /// decode to named values.
    /// </summary>
    [pbr::OriginalName("NONE2001")] None2001 = 0,
    [pbr::OriginalName("FOLLOW")] Follow = 1,
    [pbr::OriginalName("UNFOLLOW")] Unfollow = 2,
    /// <summary>
    /// 2014-07-28 废弃
    /// </summary>
    [pbr::OriginalName("BLOCK")] Block = 3,
    /// <summary>
    /// 2014-07-28 废弃
    /// </summary>
    [pbr::OriginalName("UNBLOCK")] Unblock = 4,
  }

  /// <summary>
  /// 消息按钮点击方式
  /// </summary>
  public enum OrderButtonStyle {
    /// <summary>
    /// OrderBtnStyleNone is the default, and the named styles are 1 and 2.
    /// </summary>
    [pbr::OriginalName("OrderBtnStyle_NONE")] OrderBtnStyleNone = 0,
    [pbr::OriginalName("OrderBtnStyle_Normal")] OrderBtnStyleNormal = 1,
    [pbr::OriginalName("OrderBtnStyle_Cancel")] OrderBtnStyleCancel = 2,
  }

  /// <summary>
  /// 消息中按钮类型
  /// </summary>
  public enum OrderButtonType {
    /// <summary>
    /// The values are 0, 1, 2 and 4, with 3 left unnamed, so (OrderButtonType)3 has no member and
    /// ToString returns "3".
    /// </summary>
    [pbr::OriginalName("ORDER_BUTTION_NONE")] OrderButtionNone = 0,
    [pbr::OriginalName("ORDER_BUTTION_NORMAL")] OrderButtionNormal = 1,
    [pbr::OriginalName("ORDER_BUTTION_CANCEL")] OrderButtionCancel = 2,
    [pbr::OriginalName("ORDER_BUTTION_ROUTER")] OrderButtionRouter = 4,
  }

  /// <summary>
  /// 消息样式类型
  /// </summary>
  public enum OrderMsgStyleType {
    /// <summary>
    /// The trailing digit in a name does not match its value: OrderMsgStyle2 is 3 and
    /// OrderMsgStyle3 is 4. Code should refer to the member, not read the suffix as a number.
    /// </summary>
    [pbr::OriginalName("ORDER_MSG_STYLE_NONE")] OrderMsgStyleNone = 0,
    [pbr::OriginalName("ORDER_MSG_STYLE_NORMAL")] OrderMsgStyleNormal = 1,
    [pbr::OriginalName("ORDER_MSG_STYLE_TEXT")] OrderMsgStyleText = 2,
    [pbr::OriginalName("ORDER_MSG_STYLE_2")] OrderMsgStyle2 = 3,
    [pbr::OriginalName("ORDER_MSG_STYLE_3")] OrderMsgStyle3 = 4,
  }

  /// <summary>
  /// 具体某个  一个小房间idd 新订单的角色
  /// </summary>
  public enum OrderRole {
    /// <summary>
    /// OrZero is the default, and OrBoss and OrServer are 1 and 2.
    /// </summary>
    [pbr::OriginalName("OR_ZERO")] OrZero = 0,
    [pbr::OriginalName("OR_BOSS")] OrBoss = 1,
    [pbr::OriginalName("OR_SERVER")] OrServer = 2,
  }
  public enum OwnerInRoom {
    /// <summary>
    /// The zero default maps to NotInSelfRoom, so a field left unset decodes as that member.
    /// </summary>
    [pbr::OriginalName("NotInSelfRoom")] NotInSelfRoom = 0,
    [pbr::OriginalName("InSelfRoom")] InSelfRoom = 1,
  }
  public enum PlayerFlags {
    /// <summary>
    /// The numbers do not follow declaration order. PfWeekstar0 is 18 while PfWeekstar1 to 3 are 6
    /// to 8, PfOfficialGuide (30) and PfChargeFirst (32) are declared after PfEvent61Super (31),
    /// and 33 and 34 have no member. Each flag is identified only by its number.
    /// </summary>
    [pbr::OriginalName("PF_ZERO")] PfZero = 0,
    [pbr::OriginalName("PF_CHARGE_0_GIFT")] PfCharge0Gift = 1,
    [pbr::OriginalName("PF_NEWYEAR_BAG")] PfNewyearBag = 2,
    [pbr::OriginalName("PF_BIND_Mali")] PfBindMali = 3,
    [pbr::OriginalName("PF_BIND_BANK")] PfBindBank = 4,
    [pbr::OriginalName("PF_INVITE")] PfInvite = 5,
    [pbr::OriginalName("PF_WEEKSTAR_0")] PfWeekstar0 = 18,
    [pbr::OriginalName("PF_WEEKSTAR_1")] PfWeekstar1 = 6,
    [pbr::OriginalName("PF_WEEKSTAR_2")] PfWeekstar2 = 7,
    [pbr::OriginalName("PF_WEEKSTAR_3")] PfWeekstar3 = 8,
    [pbr::OriginalName("PF_VOICE_SILVER")] PfVoiceSilver = 9,
    [pbr::OriginalName("PF_VOICE_GOLD")] PfVoiceGold = 10,
    [pbr::OriginalName("PF_CERTIF")] PfCertif = 11,
    [pbr::OriginalName("PF_GUARD_PLAYER_1")] PfGuardPlayer1 = 12,
    [pbr::OriginalName("PF_GUARD_PLAYER_2")] PfGuardPlayer2 = 13,
    [pbr::OriginalName("PF_GUARD_PLAYER_3")] PfGuardPlayer3 = 14,
    [pbr::OriginalName("PF_GUARD_FANS_1")] PfGuardFans1 = 15,
    [pbr::OriginalName("PF_GUARD_FANS_2")] PfGuardFans2 = 16,
    [pbr::OriginalName("PF_GUARD_FANS_3")] PfGuardFans3 = 17,
    [pbr::OriginalName("PF_EVENT520_LIGHT_CHARM")] PfEvent520LightCharm = 19,
    [pbr::OriginalName("PF_EVENT520_LIGHT_WEALTH")] PfEvent520LightWealth = 20,
    [pbr::OriginalName("PF_EVENT520_CHAIR_CHARM")] PfEvent520ChairCharm = 21,
    [pbr::OriginalName("PF_EVENT520_CHAIR_WEALTH")] PfEvent520ChairWealth = 22,
    [pbr::OriginalName("PF_EVENT520_SCENE_CHARM_1")] PfEvent520SceneCharm1 = 23,
    [pbr::OriginalName("PF_EVENT520_SCENE_CHARM_2")] PfEvent520SceneCharm2 = 24,
    [pbr::OriginalName("PF_EVENT520_SCENE_CHARM_3")] PfEvent520SceneCharm3 = 25,
    [pbr::OriginalName("PF_EVENT520_SCENE_WEALTH")] PfEvent520SceneWealth = 26,
    [pbr::OriginalName("PF_EVENT61_SMALL")] PfEvent61Small = 27,
    [pbr::OriginalName("PF_EVENT61_MEDIUM")] PfEvent61Medium = 28,
    [pbr::OriginalName("PF_EVENT61_BIG")] PfEvent61Big = 29,
    [pbr::OriginalName("PF_EVENT61_SUPER")] PfEvent61Super = 31,
    /// <summary>
    /// 2015-09-30 废弃
    /// </summary>
    [pbr::OriginalName("PF_CHARGE_FIRST")] PfChargeFirst = 32,
    /// <summary>
    /// 2015-10-22 废弃
    /// </summary>
    [pbr::OriginalName("PF_OFFICIAL_GUIDE")] PfOfficialGuide = 30,
    [pbr::OriginalName("PF_HIGH_QUALITY")] PfHighQuality = 35,
    [pbr::OriginalName("PF_Singer")] PfSinger = 36,
    [pbr::OriginalName("PF_Greet")] PfGreet = 37,
    [pbr::OriginalName("PF_CERTIFICATION")] PfCertification = 38,
    [pbr::OriginalName("PF_BILL_ORDER")] PfBillOrder = 39,
  }
  public enum PlayerFlags2 {
    /// <summary>
    /// The values 1 to 28 run without gaps. After that, 29 and 33 have no member, and the named
    /// values are 30 to 32 and 34 to 36.
    /// </summary>
    [pbr::OriginalName("PF2_ZERO")] Pf2Zero = 0,
    [pbr::OriginalName("PF_WORLDCUP_BRONZE")] PfWorldcupBronze = 1,
    [pbr::OriginalName("PF_WORLDCUP_SILVER")] PfWorldcupSilver = 2,
    [pbr::OriginalName("PF_WORLDCUP_GOLD")] PfWorldcupGold = 3,
    [pbr::OriginalName("PF_WORLDCUP_DIAMOND")] PfWorldcupDiamond = 4,
    [pbr::OriginalName("PF_WORLDCUP_1")] PfWorldcup1 = 5,
    [pbr::OriginalName("PF_WORLDCUP_2")] PfWorldcup2 = 6,
    [pbr::OriginalName("PF_WORLDCUP_3")] PfWorldcup3 = 7,
    [pbr::OriginalName("PF_WORLDCUP_CHINA")] PfWorldcupChina = 8,
    [pbr::OriginalName("PF_WORLDCUP_BRAZIL")] PfWorldcupBrazil = 9,
    [pbr::OriginalName("PF_WORLDCUP_GERMANY")] PfWorldcupGermany = 10,
    [pbr::OriginalName("PF_WORLDCUP_ARGENTINA")] PfWorldcupArgentina = 11,
    [pbr::OriginalName("PF_WORLDCUP_SPAIN")] PfWorldcupSpain = 12,
    [pbr::OriginalName("PF_CRACKEGG_BALL")] PfCrackeggBall = 13,
    [pbr::OriginalName("PF_CHICKEN_RICE")] PfChickenRice = 14,
    [pbr::OriginalName("PF_PHOENIX")] PfPhoenix = 15,
    [pbr::OriginalName("PF_VALDERO_ANNUAL")] PfValderoAnnual = 16,
    [pbr::OriginalName("PF_SCENE_INFLUENTIAL")] PfSceneInfluential = 17,
    [pbr::OriginalName("PF_CHAIR_INFLUENTIAL")] PfChairInfluential = 18,
    [pbr::OriginalName("PF_MOON_FESTIVAL_CAKE")] PfMoonFestivalCake = 19,
    [pbr::OriginalName("PF_MOON_FESTIVAL_RABBIT")] PfMoonFestivalRabbit = 20,
    [pbr::OriginalName("PF_MOON_FESTIVAL_CARD")] PfMoonFestivalCard = 21,
    [pbr::OriginalName("PF_DE_LOVELY")] PfDeLovely = 22,
    /// <summary>
    /// 2015-10-09 废弃
    /// </summary>
    [pbr::OriginalName("PF_THE_PIT")] PfThePit = 23,
    /// <summary>
    /// 2015-10-09 废弃
    /// </summary>
    [pbr::OriginalName("PF_CALLING_CARD")] PfCallingCard = 24,
    /// <summary>
    /// 2015-10-09 废弃
    /// </summary>
    [pbr::OriginalName("PF_DANDANJUN")] PfDandanjun = 25,
    [pbr::OriginalName("PF_EVENT11_LIGHT_CHARM")] PfEvent11LightCharm = 26,
    [pbr::OriginalName("PF_EVENT11_CHARM_CARD")] PfEvent11CharmCard = 27,
    [pbr::OriginalName("PF_EVENT11_CHAIR_CHARM")] PfEvent11ChairCharm = 28,
    [pbr::OriginalName("PF_EVENT_DOUBLEDENIER_CHAIR_CHARM")] PfEventDoubledenierChairCharm = 30,
    [pbr::OriginalName("PF_EVENT_DOUBLEDENIER_OPTIMUM_CP_LIGHT")] PfEventDoubledenierOptimumCpLight = 31,
    [pbr::OriginalName("PF_EVENT_DOUBLEDENIER_CP_LIGHT")] PfEventDoubledenierCpLight = 32,
    [pbr::OriginalName("PF_EVENT_DOUBLEDENIER_INFLUENTIAL1")] PfEventDoubledenierInfluential1 = 34,
    [pbr::OriginalName("PF_EVENT_DOUBLEDENIER_INFLUENTIAL2")] PfEventDoubledenierInfluential2 = 35,
    [pbr::OriginalName("PF_EVENT_DOUBLEDENIER_INFLUENTIAL3")] PfEventDoubledenierInfluential3 = 36,
  }
  public enum PlayerFlags3 {
    /// <summary>
    /// Only the values 0 to 2 are named here.
    /// </summary>
    [pbr::OriginalName("PF3_ZERO")] Pf3Zero = 0,
    /// <summary>
    /// 门票（请珍藏好它哟~）
    /// </summary>
    [pbr::OriginalName("PF_NO_TICKET")] PfNoTicket = 1,
    /// <summary>
    /// 设置了性于密码
    /// </summary>
    [pbr::OriginalName("PF_SET_SEX_PASSWD")] PfSetSexPasswd = 2,
  }
  /// <summary>
  /// Member names drop the PlayerPageType prefix used elsewhere, while OriginalName keeps the
  /// schema spelling. That includes the mixed-case "Two_Num_NUm", which is the exact text that JSON
  /// formatting emits and parsing expects for value 4.
  /// </summary>
  public enum PlayerPageType {
    /// <summary>
    /// * 默认   （0，0）
    /// </summary>
    [pbr::OriginalName("PlayerPageType_None")] None = 0,
    /// <summary>
    /// * 点关点还 （20，20）
    /// </summary>
    [pbr::OriginalName("One_Point_Point")] OnePointPoint = 1,
    /// <summary>
    /// * 点开点还 （20，40）
    /// </summary>
    [pbr::OriginalName("Two_Point_Point")] TwoPointPoint = 2,
    /// <summary>
    /// * 点关数字 （1，1）
    /// </summary>
    [pbr::OriginalName("One_Num_Num")] OneNumNum = 3,
    /// <summary>
    /// * 点开数字 （1，2）
    /// </summary>
    [pbr::OriginalName("Two_Num_NUm")] TwoNumNum = 4,
    /// <summary>
    /// * 点关点还 （1，2）
    /// </summary>
    [pbr::OriginalName("One_Num_Point")] OneNumPoint = 5,
    /// <summary>
    /// * 点开点还 带数量 （20，40） count
    /// </summary>
    [pbr::OriginalName("Two_Point_Point_Count")] TwoPointPointCount = 6,
  }
  public enum PrivateMessageRecordType {
    /// <summary>
    /// PmrZero is the default, and the values 1 to 4 run without gaps. PmrDeletePlayer (4) is a
    /// separate code from PmrDelete (3).
    /// </summary>
    [pbr::OriginalName("PMR_ZERO")] PmrZero = 0,
    [pbr::OriginalName("PMR_SEND")] PmrSend = 1,
    [pbr::OriginalName("PMR_RECEIVE")] PmrReceive = 2,
    [pbr::OriginalName("PMR_DELETE")] PmrDelete = 3,
    [pbr::OriginalName("PMR_DELETE_PLAYER")] PmrDeletePlayer = 4,
  }
  /// <summary>
  /// 私聊的关联, 比如这里要删除会话
  /// </summary>
  public enum PrivateMessageType {
    /// <summary>
    /// PmtZero is the default, and the four content kinds run from 1 to 4.
    /// </summary>
    [pbr::OriginalName("PMT_ZERO")] PmtZero = 0,
    [pbr::OriginalName("PMT_TEXT")] PmtText = 1,
    [pbr::OriginalName("PMT_PICTURE")] PmtPicture = 2,
    [pbr::OriginalName("PMT_VOICE")] PmtVoice = 3,
    [pbr::OriginalName("PMT_VIDEO")] PmtVideo = 4,
  }
  /// <summary>
  /// * 排行榜类型
  /// </summary>
  public enum RankType {
    /// <summary>
    /// 无意义
    /// </summary>
    [pbr::OriginalName("RT_ZERO")] RtZero = 0,
    /// <summary>
    /// 魅力榜
    /// </summary>
    [pbr::OriginalName("RT_CHARM")] RtCharm = 1,
    /// <summary>
    /// 富豪榜
    /// </summary>
    [pbr::OriginalName("RT_WEALTH")] RtWealth = 2,
    /// <summary>
    /// 送礼榜
    /// </summary>
    [pbr::OriginalName("RT_GIFT")] RtGift = 3,
  }
}
