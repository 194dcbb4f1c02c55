/*
 * Builds the gift recipient list from the current room's chair slots: every seated player except
 * the signed-in user, in slot order starting at slot 0, each unselected. The list is cleared and
 * refilled in place. An UpdateReceiverEvent is then published so listeners can reread it.
 */
using LibCore;
using LibCore.Service;
using Pb;
using ServiceApi.Gift;
using ServiceApi.Room.Bean;
using ServiceApi.User;

namespace ServiceApi.Room.Session
{
    public class GiftReceiverInfo
    {
        private AsyncObservableCollection<GiftReceiver> GiftReceivers = new AsyncObservableCollection<GiftReceiver>();

        public AsyncObservableCollection<GiftReceiver> GetGiftReceivers()
        {
            return GiftReceivers;
        }

        public void UpdateGiftReceivers()
        {
            GiftReceivers.Clear();
            var ChairBeans = SC.Get<IRoomService>().GetRoomSession().GetChairsInfo().getChairBeans();
            for (int i = 0; i < ChairBeans.Count; i++)
            {
                ChairBean chairBean = ChairBeans[i];
                // Empty seats and the signed-in user are skipped; earlier selections are lost
                // because every receiver is new.
                if (chairBean.Chair.Player != null && !IsSelf(chairBean.Chair.Player.PlayerId))
                {
                    GiftReceiver mReceiver = new GiftReceiver();
                    mReceiver.PlayerName = chairBean.Chair.Player.PlayerName;
                    mReceiver.PlayerId = chairBean.Chair.Player.PlayerId;
                    mReceiver.Icon = chairBean.Chair.Player.Icon;
                    mReceiver.IsSelected = false;
                    GiftReceivers.Add(mReceiver);
                }
            }
            // Sent after the list is complete, so handlers see the full new set.
            EventBus.Publish(new GiftEvent.UpdateReceiverEvent());
        }

        private bool IsSelf(long playerId)
        {
            return SC.Get<IUserService>().getUserSession().GetMasterProfile().Id == playerId;
        }

        public void Clear()
        {
            GiftReceivers.Clear();
        }
    }
}
