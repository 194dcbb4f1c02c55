/*
 * Holds the room's admin list as one observable collection. SetAdmins refills it in place, IsAdmin
 * searches it by PlayerId, and Clear empties it.
 */
using Pb;
using ServiceApi.Bean;
using ServiceApi.Room.Bean;
using ScenePlayer = ServiceApi.Room.Bean.ScenePlayer;

namespace ServiceApi.Room.Session
{
    /// <summary>
    /// 设置信息
    /// </summary>
    public class SettingInfo
    {
        private AsyncObservableCollection<ScenePlayer> admins = new AsyncObservableCollection<ScenePlayer>();
        /// <summary>
        /// Clears first and then copies the array in order. A null array throws in the foreach
        /// after the list has already been emptied.
        /// </summary>
        public void SetAdmins(ScenePlayer[] players)
        {
            admins.Clear();
            foreach (ScenePlayer player in players)
            {
                admins.Add(player);
            }
        }
        public AsyncObservableCollection<ScenePlayer> getAdmins()
        {
            return admins;
        }
        /// <summary>
        /// Linear scan that returns on the first PlayerId match and returns false for an empty
        /// list.
        /// </summary>
        public bool IsAdmin(long playerId)
        {
            foreach (ScenePlayer player in admins)
            {
                if (player.PlayerId == playerId)
                {
                    return true;
                }
            }
            return false;
        }
        public void Clear()
        {
            admins.Clear();
        }
    }
}
