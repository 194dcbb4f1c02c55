/*
 * Maps numeric push message IDs to protobuf types through
 * LibCore.Network.MarsPushMgr.RegisterMessageDecoder, with one method per feature group. Init runs
 * all thirteen group methods in a fixed order and is the one entry point that covers every
 * mapping. Seven group methods are private and run only through Init; the other six are public and
 * can also be called on their own. Several IDs share one type, and ID 101002 is registered twice
 * with the same type, once in RegisterFriend and once in RegisterRoom.
 */
using Pb;

namespace Protocol
{
	public class PushMessageRegister
    {
        /// <summary>
        /// Call order only affects the one ID registered twice, 101002, and both of its
        /// registrations name SystemMsgNotice.
        /// </summary>
        public static void Init()
        {
            RegisterSystem();
            RegisterUser();
            RegisterFriend();
            RegisterRoom();
            RegisterIntimate();
            RegisterGift();
            RegisterRadioFriend();
            RegisterSearch();
            RegisterEgg();
            RegisterAsset();
            RegisterStore();
			// RegisterBill runs after RegisterStore here although it is declared earlier; its two
			// IDs appear in no other group, so its position has no effect.
			RegisterBill();
            RegisterLuckyDraw();

        }

        /// <summary>
        /// Registers eight IDs; 101006 and 101003 both map to SystemMsgNotice, which RegisterFriend
        /// and RegisterRoom also use for other IDs.
        /// </summary>
        public static void RegisterSystem()
        {
			LibCore.Network.MarsPushMgr.RegisterMessageDecoder(500011, typeof(BroadcastUpdateOnOff));
			LibCore.Network.MarsPushMgr.RegisterMessageDecoder(101004, typeof(MaintenanceMsgNotice));
			LibCore.Network.MarsPushMgr.RegisterMessageDecoder(101013, typeof(SysConfUpdate));
			LibCore.Network.MarsPushMgr.RegisterMessageDecoder(101011, typeof(TimerInfo));
			LibCore.Network.MarsPushMgr.RegisterMessageDecoder(101015, typeof(SysToastMsg));
			LibCore.Network.MarsPushMgr.RegisterMessageDecoder(101006, typeof(SystemMsgNotice));
			LibCore.Network.MarsPushMgr.RegisterMessageDecoder(101003, typeof(SystemMsgNotice));
			LibCore.Network.MarsPushMgr.RegisterMessageDecoder(101021, typeof(certifyNotice));
		}

        /// <summary>
        /// Registers ten IDs with ten distinct types; 500013, from the same numeric range, is
        /// registered separately by RegisterSearch.
        /// </summary>
        public static void RegisterUser()
        {
			LibCore.Network.MarsPushMgr.RegisterMessageDecoder(500009, typeof(BraodUpdatePlayerFlags));
			LibCore.Network.MarsPushMgr.RegisterMessageDecoder(500006, typeof(BroadcastCharmLevel));
			LibCore.Network.MarsPushMgr.RegisterMessageDecoder(500007, typeof(BroadcastWealthLevel));
			LibCore.Network.MarsPushMgr.RegisterMessageDecoder(500012, typeof(BroadcastShortId));
			LibCore.Network.MarsPushMgr.RegisterMessageDecoder(500010, typeof(BraodUpdateIcon));
			LibCore.Network.MarsPushMgr.RegisterMessageDecoder(500004, typeof(BroadcastUpdatePlayerName));
			LibCore.Network.MarsPushMgr.RegisterMessageDecoder(500008, typeof(BroadcastBan));
			LibCore.Network.MarsPushMgr.RegisterMessageDecoder(501001, typeof(BroadcastRelogin));
			LibCore.Network.MarsPushMgr.RegisterMessageDecoder(501002, typeof(BroadcastTakeLeave));
			LibCore.Network.MarsPushMgr.RegisterMessageDecoder(501003, typeof(BroadcastDeviceDisconnected));
		}

        /// <summary>
        /// 200103 and 200104 share Friender, and 101001 and 101002 share SystemMsgNotice, so each
        /// of these types is bound to two IDs.
        /// </summary>
        public static void RegisterFriend()
        {
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(200103, typeof(Friender));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(200104, typeof(Friender));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(200105, typeof(RoomNotice));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(101001, typeof(SystemMsgNotice));
            // RegisterRoom registers this ID again with the same type.
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(101002, typeof(SystemMsgNotice));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(101005, typeof(BroadcastMailMsg));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(200200, typeof(BroadcastNovice));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(200201, typeof(BroadcastGreet));
        }

        public static void RegisterIntimate()
        {
            // 600001, 600002 and 600005 all map to IntimateApplyNotice; 100128 and 100129 fall in
            // the numeric range otherwise used by RegisterRoom.
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(600001, typeof(IntimateApplyNotice));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(600002, typeof(IntimateApplyNotice));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(600003, typeof(IntimateFriendBC));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(600005, typeof(IntimateApplyNotice));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(100128, typeof(BroadcastIntimateSitChair));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(100129, typeof(BroadcastIntimateChairList));
        }

        /// <summary>
        /// The largest group, with thirty-nine IDs, mostly 1000xx and 1001xx plus three 1010xx IDs
        /// and 203001. Entries are not in numeric order (100114 follows 100118, and 100152 follows
        /// 100163), which is harmless because every ID here is distinct.
        /// </summary>
        private static void RegisterRoom()
        {
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(100001, typeof(BroadcastPlayerEnter));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(100002, typeof(BroadcastPlayerLeave));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(100028, typeof(BroadcastRoomSet));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(100041, typeof(BroadcastForbidSpeak));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(100042, typeof(BroadcastKickout));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(100046, typeof(BroadcastSetRoomAdmin));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(100050, typeof(BroadcastCloseRoom));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(100051, typeof(BroadcastReception));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(100102, typeof(BroadcastChairStatus));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(100104, typeof(BroadcastChairSpeak));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(100105, typeof(BroadcastChairSpeakOnOff));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(100106, typeof(BroadcastAccompanyOnOff));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(100110, typeof(BroadcastChair));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(100111, typeof(BroadcastChairSit));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(100112, typeof(BroadcastChairMove));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(100113, typeof(BroadcastChairLeave));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(100115, typeof(BroadcastChairQueueOpt));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(100118, typeof(BroadcastChairAdminOpt));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(100114, typeof(BroadcastChairBanQueue));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(100116, typeof(BroadcastClearChairQueue));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(100119, typeof(BroadcastAddChairQueue));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(100125, typeof(BroadcastChat));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(100126, typeof(BroadcastPlayDice));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(100130, typeof(BroadcastStartMateChoice));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(100131, typeof(BroadcastMateChoiceNum));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(100132, typeof(BroadcastMateChoiceResult));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(100133, typeof(BroadcastMateRoomMatch));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(100134, typeof(BroadcastMateNotMatch));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(100135, typeof(BroadMateChairGoldStream));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(100136, typeof(BroadcastDragonBall));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(100138, typeof(BroadcastStartVote));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(100139, typeof(BroadcastPublishVote));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(100150, typeof(PcaChangeUser));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(100163, typeof(BroadcastRoomHeat));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(100152, typeof(PcaStopPushRes));
            // Same ID and type as in RegisterFriend, which Init calls just before this method.
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(101002, typeof(SystemMsgNotice));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(101012, typeof(SystemMsgNotice));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(101010, typeof(WeekStar));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(203001, typeof(BroadcastActivityRoom));
        }


        private static void RegisterBill()
        {
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(400206, typeof(OrderMsg));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(400207, typeof(BillOrderRedMsg));
        }

        /// <summary>
        /// 100120 and 100121 fall among the room-range IDs but are registered here with flower
        /// types.
        /// </summary>
        private static void RegisterGift()
        {
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(400101, typeof(GiftBroadcast));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(400102, typeof(MagicGiftBroadcast));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(100120, typeof(OnlineFlower));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(100121, typeof(BroadcastPresentFlower));
        }

        public static void RegisterRadioFriend()
        {
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(100141, typeof(BroadcastMakeFriend));
            // Registers GetBFHeadlineRes, a type named like a call response, as the type for push
            // ID 100140.
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(100140, typeof(GetBFHeadlineRes));

        }

        public static void RegisterSearch() {
            // Keeps 500013 in its own public method, apart from RegisterUser's other 500xxx IDs.
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(500013, typeof(SearchPlayers));
        }

        private static void RegisterEgg()
        {
            // Registers eight IDs, 401101 to 401104 and 401107 to 401110; this class registers
            // 401105 and 401106 nowhere.
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(401102, typeof(CrackEggNotice));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(401101, typeof(CrackEggRecord));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(401103, typeof(CrackEggShift));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(401104, typeof(CrackEggShiftNotice));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(401107, typeof(CrackEggHour));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(401108, typeof(CrackEggLuck));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(401109, typeof(CrackEggLuckGain));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(401110, typeof(CrackEggLuckNotice));
        }

        private static void RegisterLuckyDraw () {
            // Six consecutive IDs, 100157 to 100162; the next number, 100163, is registered by
            // RegisterRoom.
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder (100157, typeof (LuckyDrawBroadcast));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder (100158, typeof (LuckyDrawCount));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder (100159, typeof (LuckyDrawCancelled));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder (100160, typeof (LuckyDrawParticipator));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder (100161, typeof (LuckyDrawResult));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder (100162, typeof (LuckyDrawWinner));
        }

        private static void RegisterAsset()
        {
            // Five IDs from 300101 to 300105, listed with 300102 before 300101; order within a
            // group has no effect because none of them repeat.
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(300102, typeof(AssetsBag));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(300101, typeof(AssetsMoney));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(300103, typeof(BcPlayerEffect));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(300104, typeof(BcRoomEffect));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(300105, typeof(EffectTips));
        }

        private static void RegisterStore()
        {
            // Like the other private groups, these two IDs are registered only when Init runs.
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(301001, typeof(BuyGiftNotice));
            LibCore.Network.MarsPushMgr.RegisterMessageDecoder(301002, typeof(BuyGiftRewardNotice));
        }
    }
}
