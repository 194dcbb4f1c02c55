/*
 * Keeps the room's user list in two structures: an ObservableCollection kept sorted by
 * UserListComparer for display, and a dictionary keyed by PlayerId for fast lookup. The dictionary
 * is accessed under a lock on itself. Every change to the displayed list runs on the UI thread
 * through Execute.OnUIThreadSync. When admin type, charm level or wealth level change, the player
 * is taken out of the list and reinserted by binary search, so the list stays in comparer order.
 */
using ServiceApi.Room.Bean;
using Stylet;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace ServiceApi.Room.Session
{
    //房间用户数据结构信息
    public class UserListInfo
    {
        /// <summary>
        /// Stays in comparer order only because every insert goes through BinarySearch; a plain Add
        /// here would break the order for later searches.
        /// </summary>
        private ObservableCollection<ScenePlayer> players = new ObservableCollection<ScenePlayer>();

        /// <summary>
        /// Maps PlayerId to the same ScenePlayer instances held in players, so changes made through
        /// a lookup show up in the displayed list.
        /// </summary>
        private Dictionary<long, ScenePlayer> mapList = new Dictionary<long, ScenePlayer>();

        public ObservableCollection<ScenePlayer> getPlayerList()
        {
            return players;
        }

        public ScenePlayer findScenePlayer(long playerId)
        {
            lock (mapList)
            {
                if (mapList.ContainsKey(playerId))
                {
                    return mapList[playerId];
                }
            }
            return null;
        }

        /// <summary>
        /// Rebuilds the map first and then the sorted list. A null array is ignored and null
        /// entries are skipped. Dictionary.Add throws if two entries share a PlayerId.
        /// </summary>
        public void setPlayerList(ScenePlayer[] scenePlayers)
        {
            if (scenePlayers == null)
            {
                return;
            }
            lock (mapList)
            {
                this.mapList.Clear();
                for (int i = 0; i < scenePlayers.Length; i++)
                {
                    if (scenePlayers[i] != null)
                    {
                        mapList.Add(scenePlayers[i].PlayerId, scenePlayers[i]);
                    }
                }
            }
            // Clears and re-inserts one player at a time so each insert lands in comparer
            // position. The order of the input array does not matter.
            Execute.OnUIThreadSync(() =>
             {
                 this.players.Clear();
                 for (int i = 0; i < scenePlayers.Length; i++)
                 {
                     if (scenePlayers[i] != null)
                     {
                         this.InsertSorted(scenePlayers[i]);
                     }
                 }
             });



        }

        public void updateAdminInfo(long playerId, Pb.RoomAdminType adminType)
        {
            ScenePlayer player = findScenePlayer(playerId);
            if (player == null)
            {
                return;
            }
            player.AdminType = adminType;
            RepositionPlayer(player);
        }

        /// <summary>
        /// Removing first keeps the player's own stale entry out of the binary search, then the
        /// player is reinserted at its new position. An empty list is handled separately because
        /// BinarySearch reads the element at startPos.
        /// </summary>
        private void RepositionPlayer(ScenePlayer player)
        {
            Execute.OnUIThreadSync(() =>
              {
                  this.players.Remove(player);
                  if (this.players.Count <= 0)
                  {
                      this.players.Add(player);
                      return;
                  }
                  var newIndex = BinarySearch(this.players, 0, this.players.Count - 1, player, new UserListComparer());
                  this.players.Insert(newIndex, player);
              });
        }

        void InsertSorted(ScenePlayer player)
        {
            Execute.OnUIThreadSync(() =>
            {
                if (this.players.Count <= 0)
                {
                    this.players.Add(player);
                    return;
                }
                var newIndex = BinarySearch(this.players, 0, this.players.Count - 1, player, new UserListComparer());
                this.players.Insert(newIndex, player);
            });

        }

        /// <summary>
        /// Returns an insertion index within the inclusive range startPos..endpos and expects a
        /// non-empty list. On equality it returns mid, so Insert places the player before that
        /// equal entry. For example, with compared values [1,3,5] and player 4: mid=1 gives 4&gt;3,
        /// so start=2; the loop ends and 4&lt;5 returns 2, giving [1,3,4,5]. With player 6 the
        /// result is 3, so the player is appended.
        /// </summary>
        public int BinarySearch<T>(ObservableCollection<T> playerlist, int startPos, int endpos, T player, IComparer<T> comparer)
        {
            while (startPos < endpos)
            {
                var mid = (startPos + endpos) / 2;
                var compareNum = comparer.Compare(player, playerlist.ElementAt(mid));
                if (compareNum == 0)
                {
                    return mid;
                }
                else if (compareNum > 0)
                {
                    startPos = mid + 1;
                }
                else
                {
                    endpos = mid;
                }
            }
            // After the loop start equals end, so one last comparison decides whether to insert
            // before or after that element.
            return comparer.Compare(player, playerlist.ElementAt(startPos)) >= 0 ? startPos + 1 : startPos;
        }

        /// <summary>
        /// Replaces any existing entry for the same PlayerId instead of letting Dictionary.Add
        /// throw.
        /// </summary>
        private void addInMap(ScenePlayer player)
        {
            lock (mapList)
            {
                if (mapList.ContainsKey(player.PlayerId))
                {
                    mapList.Remove(player.PlayerId);
                }
                mapList.Add(player.PlayerId, player);
            }
        }

        private void deleteInMap(long playerId)
        {
            lock (mapList)
            {
                if (mapList.ContainsKey(playerId))
                {
                    this.mapList.Remove(playerId);
                }
            }
        }

        public void addInPlayerList(ScenePlayer player)
        {
            this.addInMap(player);
            this.InsertSorted(player);
        }

        /// <summary>
        /// Looks the player up before deleting the map entry, because removal from the list needs
        /// the instance itself.
        /// </summary>
        public void deleteInPlayerList(long playerId)
        {
            ScenePlayer player = findScenePlayer(playerId);
            if (player != null)
            {
                Execute.OnUIThreadSync(() =>
                {
                    players.Remove(player);
                });
            }
            this.deleteInMap(playerId);
        }

        public bool isAdmin(long uid)
        {
            ScenePlayer player = this.findScenePlayer(uid);
            return (null != player)
                    && player.AdminType == Pb.RoomAdminType.RatAdmin;
        }

        public bool isSuperAdmin(long uid)
        {
            ScenePlayer player = this.findScenePlayer(uid);
            return (null != player)
                    && player.AdminType == Pb.RoomAdminType.RatSuperAdmin;
        }
        public void updateCharmLevel(long playerId, int charmLevel)
        {
            ScenePlayer player = findScenePlayer(playerId);
            if (player == null)
            {
                return;
            }
            player.CharmLevel = charmLevel;
            RepositionPlayer(player);

        }
        public void updateWealthLevel(long playerId, int wealthLevel)
        {
            ScenePlayer player = findScenePlayer(playerId);
            if (player == null)
            {
                return;
            }
            player.WealthLevel = wealthLevel;
            RepositionPlayer(player);

        }

        /// <summary>
        /// Empties the displayed list on the UI thread first, then the map under its lock.
        /// </summary>
        public void Clear()
        {
            Execute.OnUIThreadSync(() =>
            {
                this.players.Clear();
            });
            lock (mapList)
            {
                this.mapList.Clear();
            }
        }
    }
}
