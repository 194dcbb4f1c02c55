/*
 * Creates and closes the room window's talk panel and bottom bar through two partial hooks; one
 * gift animation manager is made first so the talk panel can be handed it.
 */
using DrateZo.Pages.GiftModule.Animation;
using DrateZo.Pages.RoomModule.Bottom;

namespace DrateZo.Pages.RoomModule
{
    /// <summary>
    /// The room window's talk panel (with the gift animations) and bottom bar.
    /// </summary>
    partial class RoomViewModel
    {
        private GiftAnimationMgr giftAnimationMgr;

        public PackMsgViewModel PackMsgViewModel { get; private set; }

        public BottomOperationViewModel BottomOperationViewModel { get; private set; }

        partial void CreatePanels()
        {
            giftAnimationMgr = new GiftAnimationMgr();
            PackMsgViewModel = new PackMsgViewModel(giftAnimationMgr);
            BottomOperationViewModel = new BottomOperationViewModel();
        }

        partial void ClosePanels()
        {
            // CreatePanels must have run before this, because the three fields it sets are used
            // here without null checks.
            giftAnimationMgr.DoClose();
            PackMsgViewModel.DoClose();
            BottomOperationViewModel.DoClose();
        }
    }
}
