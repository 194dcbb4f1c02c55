using ServiceApi.Egg;

namespace DrateZo.Pages.EggModule
{
    /// <summary>
    /// Events the egg window publishes for the egg shown in the room panel.
    /// </summary>
    public class EggEvent
    {
        /// <summary>
        /// 砸蛋窗口缩小: the window closed; the room egg animates while cracking goes on by itself.
        /// </summary>
        public class SmallCrackEggWnd
        {
            private readonly bool isAutoCrackEgg;

            public SmallCrackEggWnd(bool isAutoCrackEgg)
            {
                this.isAutoCrackEgg = isAutoCrackEgg;
            }

            public bool IsAutoCrackEgg() => isAutoCrackEgg;
        }

        /// <summary>
        /// 播放砸中的礼物
        /// </summary>
        public class PlayCrackEggGift
        {
            private readonly ServiceApi.Gift.Bean.Gift giftRecord;

            public PlayCrackEggGift(ServiceApi.Gift.Bean.Gift giftRecord)
            {
                this.giftRecord = giftRecord;
            }

            public ServiceApi.Gift.Bean.Gift GetGiftRecord() => giftRecord;
        }

        /// <summary>
        /// 房间内金蛋显示动画或静态图
        /// </summary>
        public class ChangeCrackEggVisiblseInRoom
        {
            private readonly bool showAnimation;

            public ChangeCrackEggVisiblseInRoom(bool showAnimation)
            {
                this.showAnimation = showAnimation;
            }

            public bool ShowAnimation() => showAnimation;
        }

        /// <summary>
        /// 金蛋状态变化: the egg's status, the frame to show and whether to play (0) or pause (1).
        /// </summary>
        public class CrackEggStatusChanged
        {
            private readonly EggStatus status;
            private readonly int frames;
            private readonly int animateStatus;

            public CrackEggStatusChanged(EggStatus status, int frames, EggAnimatonStatus animateStatus)
            {
                this.status = status;
                this.frames = frames;
                this.animateStatus = (int)animateStatus;
            }

            public EggStatus GetStatus() => status;

            public int GetFrames() => frames;

            public int GetAnimateStatus() => animateStatus;
        }
    }
}
