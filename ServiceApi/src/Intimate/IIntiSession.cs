/*
 * Exposes the player's own intimate friends with total and empty slot counts.
 */
using ServiceApi.Intimate.Bean;

namespace ServiceApi.Intimate
{
    public interface IIntiSession
    {
        AsyncObservableCollection<IntiFriendBean> getSelfIntimateFriend();

        int getIntimateFriendSlot();

        int getIntimateFriendEmptySlot();
    }
}
