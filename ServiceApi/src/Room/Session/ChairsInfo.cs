/*
 * Holds a room's seat state: nine chair slots, two lists derived from slots 1 onward (their
 * players and their beans), and a ranking queue. setChairBeans refreshes the slots in place from a
 * server chair array and tags each seated player with an intimacy type taken from a separate list.
 * The find and update methods then scan the slots linearly by player id. Collections are created
 * once and only cleared and refilled, so callers holding the objects returned by the getters keep
 * seeing current contents.
 */
using Pb;
using ServiceApi.Bean;
using ServiceApi.Room.Bean;
using System.Collections.Generic;
using System.Linq;
using ScenePlayer = ServiceApi.Room.Bean.ScenePlayer;
using Chair = ServiceApi.Room.Bean.Chair;

namespace ServiceApi.Room.Session
{
    public class ChairsInfo : BaseBean
    {
        /// <summary>
        /// Slot i holds chair id i; GetOwnerChairBean treats index 0 as the owner seat, and
        /// setChairBeans leaves it out of mOnlyChairs and mPlayers.
        /// </summary>
        private AsyncObservableCollection<ChairBean> mChairBeans =
            new AsyncObservableCollection<ChairBean>();

        /// <summary>
        /// A plain ObservableCollection, unlike the others; setChairBeans fills it with the beans
        /// of slots 1 onward, in slot order.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<ChairBean> mOnlyChairs = new System.Collections.ObjectModel.ObservableCollection<ChairBean>();

        /// <summary>
        /// Players on slots 1 onward in slot order; an empty seat adds a null entry, so
        /// GetPlayersCount counts seats, not people.
        /// </summary>
        private AsyncObservableCollection<ScenePlayer> mPlayers =
            new AsyncObservableCollection<ScenePlayer>();

        /// <summary>
        /// Replaced as a whole by setRankChairsQueue or updateRankList; findPlayerRankPosition
        /// reports a player's index in it.
        /// </summary>
        private AsyncObservableCollection<ScenePlayer> mRankChairsQueue =
            new AsyncObservableCollection<ScenePlayer>();

        private bool isNeedRankChair;

        private bool isForbidRankChair;

        public bool IsNeedRankChair
        {
            get => isNeedRankChair; set
            {
                isNeedRankChair = value;
                NotifyPropertyChanged("IsNeedRankChair");
            }
        }

        public bool IsForbidRankChair
        {
            get => isForbidRankChair; set
            {
                isForbidRankChair = value;
                NotifyPropertyChanged("IsForbidRankChair");
            }
        }

        public ChairsInfo()
        {
            InitChiars();
        }

        /// <summary>
        /// Refills the existing collection with nine fresh beans, chair ids 0 to 8, instead of
        /// assigning a new one, so references returned by getChairBeans stay valid. setChairBeans
        /// only applies arrays of this same length.
        /// </summary>
        private void InitChiars()
        {
            mChairBeans.Clear();
            for (int i = 0; i < 9; i++)
            {
                Chair c = new Chair();
                c.ChairId = i;
                ChairBean chair = new ChairBean();
                chair.Chair = c;
                mChairBeans.Add(chair);
            }
        }

        public AsyncObservableCollection<ScenePlayer> getRankChairsQueue()
        {
            return mRankChairsQueue;
        }

        public void setRankChairsQueue(ScenePlayer[] chairsQueue)
        {
            mRankChairsQueue.Clear();
            foreach (var item in chairsQueue)
            {
                mRankChairsQueue.Add(item);
            }
        }

        /// <summary>
        /// Slot 0; the constructor and Clear always leave nine slots, so it exists.
        /// </summary>
        public ChairBean GetOwnerChairBean() => mChairBeans[0];

        public System.Collections.ObjectModel.ObservableCollection<ChairBean> getChairBeansOnly() => mOnlyChairs;

        public AsyncObservableCollection<ChairBean> getChairBeans()
        {
            return mChairBeans;
        }

        //跑马灯麦位排行
        public AsyncObservableCollection<ScenePlayer> getPlayers()
        {
            return mPlayers;
        }

        public int GetPlayersCount()
        {
            return mPlayers.Count;
        }

        /// <summary>
        /// 加载麦位信息
        /// </summary>
        /// <param name="chairs"></param>
        /// <param name="intimates"></param>
        public void setChairBeans(Chair[] chairs, IntimateChair[] intimates)
        {
            // Both derived lists are cleared first, so an array whose length differs from the slot
            // count leaves them empty while the slots keep their old chairs.
            mPlayers.Clear();
            mOnlyChairs.Clear();
            if (chairs.Length == mChairBeans.Count)
            {
                for (int i = 0; i < chairs.Length; i++)
                {
                    // Existing beans are reused and only their Chair is replaced, so anything
                    // bound to a bean object keeps working across updates.
                    var newChair = chairs[i];
                    var oldBean = mChairBeans[i];
                    oldBean.Chair = newChair;
                    // An empty seat keeps whatever IntimateType its bean had before; only occupied
                    // seats are re-evaluated.
                    if (newChair.Player != null)
                    {
                        var type = checkHasIntimates(intimates, newChair.Player.PlayerId);
                        oldBean.IntimateType = type;
                    }
                    // Slot 0 is skipped: with nine chairs, mPlayers and mOnlyChairs each get eight
                    // entries, empty seats included.
                    if (i > 0)
                    {
                        mPlayers.Add(newChair.Player);
                        mOnlyChairs.Add(oldBean);
                    }
                }
            }
        }

        /// <summary>
        /// 判断是否是密友
        /// </summary>
        /// <param name="intimates"></param>
        /// <param name="uid"></param>
        /// <returns></returns>
        private int checkHasIntimates(IntimateChair[] intimates, long uid)
        {
            // Returns the Type of the first entry whose PlayerId matches, or -1 when the player is
            // absent; setChairBeans and updateIntimates store this as the bean's IntimateType.
            foreach (var p in intimates)
            {
                if (p.PlayerId == uid)
                {
                    return p.Type;
                }
            }
            return -1;
        }

        public int findChairIdByPlayerId(long playerId)
        {
            // In a personal room only slot 1 is examined, so the result is 1 or -1 and a player on
            // any other slot is not found.
            if (LibCore.Service.SC.Get<IRoomService>().GetRoomSession().GetRoomBaseInfo().RoomPattern == RoomPattern.RpPersonal)
            {
                if (mChairBeans.Count >= 1)
                {
                    var ownerChair = mChairBeans[1].Chair.Player;
                    if (ownerChair != null && ownerChair.PlayerId == playerId)
                        return 1;
                }
                return -1;
            }
            // Other room patterns return the first slot, slot 0 included, whose player id matches.
            int count = mChairBeans.Count;
            for (var i = 0; i < count; i++)
            {
                Chair chair = mChairBeans[i].Chair;
                if (chair.Player != null
                    && playerId == chair.Player.PlayerId)
                {
                    return i;
                }
            }
            return -1;
        }

        public bool checkIsOcupied(Chair chair)
        {
            // A closed chair counts as occupied even without a player; a player id of 0 or below
            // does not count; a null chair is free.
            if (chair != null)
            {
                if (chair.Status == ChairStatus.CsClose)
                    return true;
                if (chair.Player != null && chair.Player.PlayerId > 0)
                    return true;
            }
            return false;
        }

        public ScenePlayer findPlayerOnChairs(long playerId)
        {
            int count = mChairBeans.Count;
            for (var i = 0; i < count; i++)
            {
                Chair chair = mChairBeans[i].Chair;
                // Seats whose player id is 0 or below never match, even when playerId is 0.
                if (chair.Player != null && chair.Player.PlayerId > 0
                    && playerId == chair.Player.PlayerId)
                {
                    return chair.Player;
                }
            }
            return null;
        }

        public int findPlayerRankPosition(long playerId)
        {
            int count = mRankChairsQueue.Count();
            for (int i = 0; i < count; i++)
            {
                if (playerId == this.mRankChairsQueue[i].PlayerId)
                {
                    return i;
                }
            }
            return -1;
        }


        public int findEmptyChairPosition()
        {

            int count = mChairBeans.Count();

            // Scans from slot 0, so a free owner seat is returned first; closed empty chairs are
            // skipped.
            for (int i = 0; i < count; i++)
            {
                var chair = mChairBeans[i].Chair;
                if (chair.Player == null
                    && chair.Status == ChairStatus.CsOpen)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// 获取单个麦位
        /// </summary>
        /// <param name="chairId"></param>
        /// <returns></returns>
        public ChairBean getSpecifiedChair(int chairId)
        {
            // An id at or past the slot count returns null, e.g. 9 when there are nine slots.
            if (mChairBeans.Count > 0 && chairId < mChairBeans.Count)
            {
                return mChairBeans[chairId];
            }

            return null;
        }

        public void clearRankChair()
        {
            mRankChairsQueue.Clear();
        }

        //更新主播和麦位的亲密度关系
        public void updateIntimates(IntimateChair[] intimates)
        {
            // Covers every slot including slot 0, unlike the lists built in setChairBeans.
            foreach (ChairBean chairBean in mChairBeans)
            {
                ScenePlayer player = chairBean.Chair.Player;
                if (player != null)
                {
                    var type = checkHasIntimates(intimates, player.PlayerId);
                    chairBean.IntimateType = type;
                }
            }
        }

        public void updateRankList(AsyncObservableCollection<ScenePlayer> scenePlayers)
        {
            mRankChairsQueue.Clear();
            foreach (ScenePlayer p in scenePlayers)
            {
                mRankChairsQueue.Add(p);
            }
        }

        public void updateEffects(long uid, List<Pb.Effect> effects)
        {
            foreach (ChairBean chairBean in mChairBeans)
            {
                ScenePlayer player = chairBean.Chair.Player;

                if (player != null && uid == player.PlayerId)
                {
                    // Only the first seat holding this player is updated; the effects are copied
                    // to a new list before conversion.
                    chairBean.Chair.Player.Effects = ConvertUtils.GetEffects(effects.ToList());
                    return;
                }
            }
        }

        public void UpdateAdmin(long playerId, RoomAdminType adminType)
        {
            foreach (var bean in mChairBeans)
            {
                var player = bean.Chair.Player;
                if (player != null && playerId == player.PlayerId)
                {
                    bean.Chair.Player.AdminType = adminType;
                    return;
                }
            }
        }

        public void Clear()
        {
            // Creates new bean objects instead of emptying the old chairs, so beans obtained
            // earlier no longer belong to the slot list.
            InitChiars();
            mOnlyChairs.Clear();
            mPlayers.Clear();
            mRankChairsQueue.Clear();

            IsNeedRankChair = false;
            isForbidRankChair = false;
        }
    }
}
