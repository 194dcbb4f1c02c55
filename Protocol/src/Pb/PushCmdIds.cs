// Push command ids under the names the services observe them by (no descriptor holds these enums:
// written from the callers). The values are the ids PushMessageRegister registers the decoders under.
namespace Pb
{
    public enum CmdID
    {
        ROOM_BAG_PLAYER_PUSH = 300102,
        BC_EFFECT_EFFECT_UPDATE = 300103,
        BC_ROOM_EFFECT = 300104,
        EFFECT_TIPS = 300105,
        ORDER_MSG_PUSH = 400206,
        BILL_ORDER_PUSH = 400207,
    }

    public enum HungrySharkCmd
    {
        ONLINE_FLOWER_PUSH = 100120,
        BROADCAST_PRESENT_FLOWER_PUSH = 100121,
        BUY_GIFT_NOTICE = 301001,
        BUY_GIFT_REWARD_NOTICE = 301002,
        GIFT_BROADCAST = 400101,
        MAGIC_GIFT_BROADCAST = 400102,
    }

    public static class MobileApi
    {
        public enum Operation
        {
            CrackEggRecord = 401101,
            CrackEggNotice = 401102,
            CrackEggShift = 401103,
            CrackEggShiftNotice = 401104,
            CrackEggShiftUpdateNotice = 401105,
            CrackEggHour = 401107,
            CrackEggLuck = 401108,
            CrackEggLuckGain = 401109,
            CrackEggLuckNotice = 401110,
        }
    }
}
