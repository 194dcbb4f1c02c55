/*
 * Immutable payload types for egg-smashing events. Each nested class takes its values in its
 * constructor, keeps them in readonly fields and returns them through getter methods, with no
 * setters. A subscriber can only read an event, and no listener can replace what the others
 * receive. The constructors check nothing, so null references and any int are stored as passed.
 */
using Pb;

namespace ServiceApi.Egg
{
    /// <summary>
    /// Egg-smashing event payloads published on the event bus.
    /// </summary>
    public class EggEvent
    {
        /// <summary>砸蛋开关: the game opened or closed, with the server's message.</summary>
        public class EggSwitchEvent
        {
            /// <summary>
            /// isOpen and msg are independent: a closing event can still carry a message, and msg
            /// is not checked for null or empty.
            /// </summary>
            private readonly bool isOpen;
            private readonly string msg;

            public EggSwitchEvent(bool isOpen, string msg)
            {
                this.isOpen = isOpen;
                this.msg = msg;
            }

            public bool IsOpen() { return isOpen; }
            public string GetMsg() { return msg; }
        }

        /// <summary>砸蛋记录: one smash result.</summary>
        public class EggRecordEvent
        {
            /// <summary>
            /// The constructor stores the argument without a null check, so GetCrackEggRecord
            /// returns null when null was given.
            /// </summary>
            private readonly CrackEggRecord record;
            public EggRecordEvent(CrackEggRecord record) { this.record = record; }
            public CrackEggRecord GetCrackEggRecord() { return record; }
        }

        /// <summary>换班: the next shift, its timeout in milliseconds.</summary>
        public class EggShiftEvent
        {
            private readonly CrackEggShift shift;
            public EggShiftEvent(CrackEggShift shift) { this.shift = shift; }
            public CrackEggShift GetShift() { return shift; }
        }

        /// <summary>换班通知.</summary>
        public class EggShiftNoticeEvent
        {
            private readonly CrackEggShiftNotice notice;
            public EggShiftNoticeEvent(CrackEggShiftNotice notice) { this.notice = notice; }
            public CrackEggShiftNotice GetShiftNotice() { return notice; }
        }

        /// <summary>整点提示: the hour code.</summary>
        public class EggHourEvent
        {
            /// <summary>
            /// The hour is stored unvalidated, and GetHour returns the same int, so any range rule
            /// lies with the code that reads it.
            /// </summary>
            private readonly int hour;
            public EggHourEvent(int hour) { this.hour = hour; }
            public int GetHour() { return hour; }
        }

        /// <summary>奖池变动.</summary>
        public class EggLuckPoolEvent
        {
            private readonly CrackEggLuck luck;
            public EggLuckPoolEvent(CrackEggLuck luck) { this.luck = luck; }
            public CrackEggLuck GetLuck() { return luck; }
        }

        /// <summary>抽中幸运值礼物.</summary>
        public class EggLuckGainEvent
        {
            private readonly CrackEggLuckGain gain;
            public EggLuckGainEvent(CrackEggLuckGain gain) { this.gain = gain; }
            public CrackEggLuckGain GetCrackEggLuckGain() { return gain; }
        }

        /// <summary>幸运值礼物公告.</summary>
        public class EggLuckNoticeEvent
        {
            private readonly CrackEggLuckNotice notice;
            public EggLuckNoticeEvent(CrackEggLuckNotice notice) { this.notice = notice; }
            public CrackEggLuckNotice GetCrackEggLuckNotice() { return notice; }
        }

        /// <summary>购买锤子: the result; GetBuyRes may carry no data when it failed.</summary>
        public class EggBuyHammerEvent
        {
            /// <summary>
            /// Check IsSuccess before GetBuyRes: after a failed purchase, buyRes may hold no data.
            /// </summary>
            private readonly bool isSuccess;
            private readonly string msg;
            private readonly BuyRes buyRes;

            public EggBuyHammerEvent(bool isSuccess, string msg, BuyRes buyRes)
            {
                this.isSuccess = isSuccess;
                this.msg = msg;
                this.buyRes = buyRes;
            }

            public bool IsSuccess() { return isSuccess; }
            public string GetMsg() { return msg; }
            public BuyRes GetBuyRes() { return buyRes; }
        }

        /// <summary>The room's small egg window: animated while smashing automatically.</summary>
        public class SmallCrackEggWnd
        {
            private readonly bool isAutoCrackEgg;
            /// <summary>
            /// The flag is fixed at construction, so switching between automatic and manual
            /// smashing needs a new SmallCrackEggWnd event.
            /// </summary>
            public SmallCrackEggWnd(bool isAutoCrackEgg) { this.isAutoCrackEgg = isAutoCrackEgg; }
            public bool IsAutoCrackEgg() { return isAutoCrackEgg; }
        }

        /// <summary>Shows the egg in the room as the animation or as the still box.</summary>
        public class ChangeCrackEggVisiblseInRoom
        {
            private readonly bool showAnimation;
            public ChangeCrackEggVisiblseInRoom(bool showAnimation) { this.showAnimation = showAnimation; }
            public bool ShowAnimation() { return showAnimation; }
        }

        /// <summary>The egg animation's state: egg status, frame, and 0 play / 1 pause.</summary>
        public class CrackEggStatusChanged
        {
            private readonly EggStatus status;
            private readonly int frames;
            /// <summary>
            /// animateStatus is not limited to 0 and 1 here: any other int is stored and returned
            /// unchanged, as is frames.
            /// </summary>
            private readonly int animateStatus;

            public CrackEggStatusChanged(EggStatus status, int frames, int animateStatus)
            {
                this.status = status;
                this.frames = frames;
                this.animateStatus = animateStatus;
            }

            public EggStatus GetStatus() { return status; }
            public int GetFrames() { return frames; }
            public int GetAnimateStatus() { return animateStatus; }
        }

        /// <summary>Shows the gift a smash gave.</summary>
        public class PlayCrackEggGift
        {
            /// <summary>
            /// Inside ServiceApi.Egg, the qualified name Gift.Bean.Gift resolves through the
            /// enclosing ServiceApi namespace to ServiceApi.Gift.Bean.Gift.
            /// </summary>
            private readonly Gift.Bean.Gift giftRecord;
            public PlayCrackEggGift(Gift.Bean.Gift giftRecord) { this.giftRecord = giftRecord; }
            public Gift.Bean.Gift GetGiftRecord() { return giftRecord; }
        }
    }
}
