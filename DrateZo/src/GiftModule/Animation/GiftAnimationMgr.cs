using System.Collections.Generic;
using LibCore;
using Pb;
using ServiceApi.Gift.Bean;
using Stylet;
using static ServiceApi.Gift.GiftEvent;
using static ServiceApi.Room.RoomEvent;

namespace DrateZo.Pages.GiftModule.Animation
{
    /// <summary>
    /// Which animation area a gift plays in.
    /// </summary>
    public enum GiftViewType
    {
        Banner,
        Global,
        BlackGold,
    }

    /// <summary>
    /// Owns the room's gift animation areas and hands every gift push to the one it belongs to:
    /// global gifts to Global, runway gifts to BlackGold, other gifts and flowers to Banner.
    /// Leaving the room clears them all.
    /// </summary>
    public class GiftAnimationMgr : IHandle<GiftCommonEvent>, IHandle<GiftGlobalEvent>, IHandle<PresentFlowerEvent>, IHandle<LeaveRoomSuccess>
    {
        private readonly Dictionary<GiftViewType, GiftAnimQueueViewModel> viewModels = new Dictionary<GiftViewType, GiftAnimQueueViewModel>
        {
            { GiftViewType.Banner, new GiftBannerViewModel() },
            { GiftViewType.Global, new GiftGlobalAnimViewModel() },
            { GiftViewType.BlackGold, new BlackGoldAnimViewModel() },
        };

        public GiftAnimationMgr()
        {
            EventBus.Subscribe(this);
        }

        public Screen GetViewModelByType(GiftViewType type)
        {
            return viewModels[type];
        }

        public void DoClose()
        {
            EventBus.UnSubscribe(this);
            ClearAll();
        }

        public void Handle(GiftCommonEvent message)
        {
            var animation = message?.GetGiftAnimation();
            if (animation == null)
            {
                return;
            }
            var type = animation.GiftBgType == (int)GiftBgType.Runwy ? GiftViewType.BlackGold : GiftViewType.Banner;
            viewModels[type].Add(animation);
        }

        public void Handle(GiftGlobalEvent message)
        {
            viewModels[GiftViewType.Global].Add(message?.GetGiftAnimation());
        }

        public void Handle(PresentFlowerEvent message)
        {
            viewModels[GiftViewType.Banner].Add(message?.GetGiftAnimation());
        }

        public void Handle(LeaveRoomSuccess message)
        {
            ClearAll();
        }

        private void ClearAll()
        {
            foreach (var viewModel in viewModels.Values)
            {
                viewModel.Clear();
            }
        }
    }
}
