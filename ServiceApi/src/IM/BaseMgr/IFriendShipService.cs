/*
 * Declares friendship calls. The three list fetches take a FriendType and return void. Renaming
 * takes an id and alias. Only modifyFriendShip is awaitable and returns a NetworkError.
 */
using LibCore.Network;
using Pb;
using System.Threading.Tasks;

namespace ServiceApi.IM.BaseMgr {
    /// <summary>
    /// 好友关系服务
    /// </summary>
    public interface IFriendShipService {
        void getFriendListFromServer(FriendType type);
        void getBlackListFromServer(FriendType type);
        void getFocusListFromServer(FriendType type);
        void modifyFriendName(long id, string alias);
        Task<NetworkError> modifyFriendShip(long id, OperType type);
    }
}
