/*
 * Contract for intimate-friend relations: querying a player's intimates, applying, replying to and
 * dismissing them, adding slots and paging records, while getIntiSession exposes the player's own
 * list.
 */
using System.Threading.Tasks;
using Pb;
using LibCore.Network;
using ServiceApi.Intimate.Bean;

namespace ServiceApi.Intimate
{
    public interface IIntiFriendService
    {
        IIntiSession getIntiSession();

        /// <summary>
        /// 查询亲密好友
        /// </summary>
        Task<AsyncObservableCollection<IntiFriendBean>> queryIntimates(long playerId);

        Task<NetworkError> ApplyIntimateAsync(long playerId, IntimateType type);

        /// <summary>
        /// applyerId names the requester; isAgree accepts or rejects the application.
        /// </summary>
        Task<NetworkError> ReplyApplyIntimate(long applyerId, bool isAgree, IntimateType type);

        Task<NetworkError> DismissIntimate(long playerId);

        IntiFriendBean GetIntimateFriend(long playerId);

        Task<NetworkError> AddIntimateSlot();

        Task<NetworkError> GetIntimateRecord(int page);
    }
}
