using System.Collections.Generic;
using System.Threading.Tasks;
using ServiceApi.Gift.Bean;
using Stylet;

namespace DrateZo.Pages.GiftModule.Animation
{
    /// <summary>
    /// Plays gift animations one after another: each stays current for its gift's duration
    /// (DEFAULT_DURATION ms when the gift names none), then the next queued one follows.
    /// </summary>
    public abstract class GiftAnimQueueViewModel : Screen
    {
        public const long DEFAULT_DURATION = 3000;

        private readonly Queue<GiftAnimation> queue = new Queue<GiftAnimation>();

        private GiftAnimation currentAnimation;

        public GiftAnimation CurrentAnimation
        {
            get { return currentAnimation; }
            private set
            {
                if (Equals(currentAnimation, value)) return;
                currentAnimation = value;
                OnPropertyChanged(nameof(CurrentAnimation));
                OnPropertyChanged(nameof(IsPlaying));
            }
        }

        public bool IsPlaying => CurrentAnimation != null;

        public void Add(GiftAnimation giftAnimation)
        {
            if (giftAnimation == null)
            {
                return;
            }
            queue.Enqueue(giftAnimation);
            if (!IsPlaying)
            {
                PlayNext();
            }
        }

        /// <summary>
        /// Called when the shown animation ends (by the view or after its duration).
        /// </summary>
        public void AnimationCompleted()
        {
            if (CurrentAnimation != null)
            {
                CurrentAnimation.AnimationStatus = GiftAnimStatus.Finish.ToString();
            }
            CurrentAnimation = null;
            PlayNext();
        }

        public void Clear()
        {
            queue.Clear();
            CurrentAnimation = null;
        }

        private async void PlayNext()
        {
            if (queue.Count == 0)
            {
                return;
            }
            var animation = queue.Dequeue();
            animation.AnimationStatus = GiftAnimStatus.Start.ToString();
            CurrentAnimation = animation;
            await Task.Delay((int)(animation.Duration > 0 ? animation.Duration : DEFAULT_DURATION));
            Execute.OnUIThread(() =>
            {
                if (ReferenceEquals(CurrentAnimation, animation))
                {
                    AnimationCompleted();
                }
            });
        }
    }

    /// <summary>
    /// 房间礼物横幅: gifts and free flowers given in the room.
    /// </summary>
    public class GiftBannerViewModel : GiftAnimQueueViewModel
    {
    }

    /// <summary>
    /// 全服礼物动画: gifts announced to every room.
    /// </summary>
    public class GiftGlobalAnimViewModel : GiftAnimQueueViewModel
    {
    }

    /// <summary>
    /// 黑金跑道动画: gifts sent with the runway background.
    /// </summary>
    public class BlackGoldAnimViewModel : GiftAnimQueueViewModel
    {
    }
}
