using LibCore.Network;
using Pb;
using ServiceApi.Room.Bean;
using ScenePlayer = ServiceApi.Room.Bean.ScenePlayer;

namespace ServiceApi.Room.BaseMgr
{
    /// <summary>
    /// Player list for the current room, kept up to date by the enter and leave pushes.
    /// </summary>
    public interface IUserListCtrl
    {

      /// <summary>
      /// Looks up a player by id in the current room scene.
      /// </summary>
      ScenePlayer queryPlayer(long playerId);

        void enterEffectShow(ScenePlayer player);
        /// <summary>
        /// 关注进房间需要提醒
        /// 关注主播 （10001数值）关注关系 冒字符：关注了该房间和呢称关系
        /// </summary>
        /// <param name="player"></param>
        /// <param name="followId"></param>
        /// <param name="followName"></param>
        /// <param name="followType"></param>
        void followEnterShow(ScenePlayer player, long followId, string followName, int followType);

        /// <summary>
        ///  更新用户列表
        /// </summary>
        void updatePlayerList();

        /// <summary>
        /// 房间内有用户进来
        /// </summary>
        /// <param name="playerEnter"></param>
        void OnPlayerEnterPush(BroadcastPlayerEnter playerEnter);

        /// <summary>
        /// 房间内有用户离开
        /// </summary>
        /// <param name="playerLeave"></param>
        void OnPlayerLeavePush(BroadcastPlayerLeave playerLeave);
    }
}
