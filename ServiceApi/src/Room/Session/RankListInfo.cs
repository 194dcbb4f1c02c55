/*
 * Keeps a room's six ranking lists (day, week and all-time, each split into wealth and charm) and
 * their six running totals. Each list is one observable collection that setters refill in place,
 * so a view bound to a getter's result keeps seeing current data. Name and icon broadcasts are
 * applied by scanning all six lists and patching matching Rank entries directly. Clear empties
 * every list and zeroes every total.
 */
using Pb;
using ServiceApi.Bean;
using ServiceApi.Room.Bean;
using Rank = ServiceApi.Room.Bean.Rank;

namespace ServiceApi.Room.Session
{
    public class RankListInfo : BaseBean
    {
        /// <summary>
        /// Each collection is created once here and only cleared and refilled afterwards, never
        /// reassigned, so references handed out by the getters stay valid.
        /// </summary>
        private AsyncObservableCollection<Rank> dayWealths = new AsyncObservableCollection<Rank>();
        private AsyncObservableCollection<Rank> dayCharms = new AsyncObservableCollection<Rank>();
        private AsyncObservableCollection<Rank> weekWealths = new AsyncObservableCollection<Rank>();
        private AsyncObservableCollection<Rank> weekCharms = new AsyncObservableCollection<Rank>();
        private AsyncObservableCollection<Rank> totalWealths = new AsyncObservableCollection<Rank>();
        private AsyncObservableCollection<Rank> totalCharms = new AsyncObservableCollection<Rank>();

        /// <summary>
        /// The totals start at zero and are changed through the matching properties, so every
        /// change raises NotifyPropertyChanged for bound views.
        /// </summary>
        private ulong dayWealthTotal = 0;
        private ulong dayCharmTotal = 0;
        private ulong weekWealthTotal = 0;
        private ulong weekCharmTotal = 0;
        private ulong allWealthTotal = 0;
        private ulong allCharmTotal = 0;

        /* 单日贡献总量 */
        public ulong DayWealthTotal
        {
            get { return dayWealthTotal; }
            set
            {
                this.dayWealthTotal = value;
                NotifyPropertyChanged("DayWealthTotal");
            }
        }
        /* 单日魅力总量 */
        public ulong DayCharmTotal
        {
            get { return dayCharmTotal; }
            set
            {
                this.dayCharmTotal = value;
                NotifyPropertyChanged("DayCharmTotal");
            }
        }
        /* 本周贡献总量 */
        public ulong WeekWealthTotal
        {
            get { return weekWealthTotal; }
            set
            {
                this.weekWealthTotal = value;
                NotifyPropertyChanged("WeekWealthTotal");
            }
        }
        /* 本周魅力总量 */
        public ulong WeekCharmTotal
        {
            get { return weekCharmTotal; }
            set
            {
                this.weekCharmTotal = value;
                NotifyPropertyChanged("WeekCharmTotal");
            }
        }
        /* 总贡献总量 */
        public ulong AllWealthTotal
        {
            get { return allWealthTotal; }
            set
            {
                this.allWealthTotal = value;
                NotifyPropertyChanged("AllWealthTotal");
            }
        }
        /* 总魅力总量 */
        public ulong AllCharmTotal
        {
            get { return allCharmTotal; }
            set
            {
                this.allCharmTotal = value;
                NotifyPropertyChanged("AllCharmTotal");
            }
        }

        /// <summary>
        /// Each getter returns the live collection rather than a copy, so later Set*List, Update*
        /// and Clear calls show up in whatever holds the reference.
        /// </summary>
        public AsyncObservableCollection<Rank> getDayWealthList()
        {
            return dayWealths;
        }
        public AsyncObservableCollection<Rank> getDayCharmList()
        {
            return dayCharms;
        }
        public AsyncObservableCollection<Rank> getWeekWealthList()
        {
            return weekWealths;
        }
        public AsyncObservableCollection<Rank> getWeekCharmList()
        {
            return weekCharms;
        }
        public AsyncObservableCollection<Rank> getTotalWealthList()
        {
            return totalWealths;
        }
        public AsyncObservableCollection<Rank> getTotalCharmList()
        {
            return totalCharms;
        }

        /// <summary>
        /// Clears the list and then adds the incoming ranks one at a time in array order, so the
        /// list mirrors the array exactly. Each Add raises its own change event. An empty array
        /// leaves the list empty. A null array throws in the foreach after Clear has already run,
        /// which also leaves the list empty.
        /// </summary>
        public void SetDayWealthList(Rank[] dayWelathList)
        {
            this.dayWealths.Clear();
            foreach (var dayWelath in dayWelathList)
                this.dayWealths.Add(dayWelath);
        }
        /// <summary>
        /// Same clear-then-refill pattern as SetDayWealthList, applied to the daily charm list.
        /// </summary>
        public void SetDayCharmList(Rank[] dayCharmList)
        {
            this.dayCharms.Clear();
            foreach (var dayCharm in dayCharmList)
                this.dayCharms.Add(dayCharm);
        }
        /// <summary>
        /// Same clear-then-refill pattern, applied to the weekly wealth list.
        /// </summary>
        public void SetWeekWealthList(Rank[] weekWealthList)
        {
            this.weekWealths.Clear();
            foreach (var weekWealth in weekWealthList)
                this.weekWealths.Add(weekWealth);
        }
        /// <summary>
        /// Same clear-then-refill pattern, applied to the weekly charm list.
        /// </summary>
        public void SetWeekCharmList(Rank[] weekCharmList)
        {
            this.weekCharms.Clear();
            foreach (var weekCharm in weekCharmList)
                this.weekCharms.Add(weekCharm);
        }
        /// <summary>
        /// Same clear-then-refill pattern, applied to the all-time wealth list.
        /// </summary>
        public void SetTotalWealthList(Rank[] totalWealthList)
        {
            this.totalWealths.Clear();
            foreach (var totalWealth in totalWealthList)
                this.totalWealths.Add(totalWealth);
        }
        /// <summary>
        /// Same clear-then-refill pattern, applied to the all-time charm list.
        /// </summary>
        public void SetTotalCharmList(Rank[] totalCharmList)
        {
            this.totalCharms.Clear();
            foreach (var totalCharm in totalCharmList)
                this.totalCharms.Add(totalCharm);
        }

        /// <summary>
        /// Renames a player in every list where they appear, matching Rank.Id against the broadcast
        /// Id. A null broadcast is ignored.
        /// </summary>
        public void UpdatePlayerName(BroadcastUpdatePlayerName updatePlayerName)
        {
            if (updatePlayerName == null)
            {
                return;
            }
            // The break means only the first matching entry in each list is renamed. The loop then
            // moves on to the next list, so one player can still be renamed in up to six lists.
            foreach (Rank rank in dayWealths)
            {
                if (rank.Id == updatePlayerName.Id)
                {
                    rank.Name = updatePlayerName.Name;
                    break;
                }
            }
            foreach (Rank rank in dayCharms)
            {
                if (rank.Id == updatePlayerName.Id)
                {
                    rank.Name = updatePlayerName.Name;
                    break;
                }
            }
            foreach (Rank rank in weekWealths)
            {
                if (rank.Id == updatePlayerName.Id)
                {
                    rank.Name = updatePlayerName.Name;
                    break;
                }
            }
            foreach (Rank rank in weekCharms)
            {
                if (rank.Id == updatePlayerName.Id)
                {
                    rank.Name = updatePlayerName.Name;
                    break;
                }
            }
            foreach (Rank rank in totalWealths)
            {
                if (rank.Id == updatePlayerName.Id)
                {
                    rank.Name = updatePlayerName.Name;
                    break;
                }
            }
            foreach (Rank rank in totalCharms)
            {
                if (rank.Id == updatePlayerName.Id)
                {
                    rank.Name = updatePlayerName.Name;
                    break;
                }
            }
        }
        /// <summary>
        /// Sets a new icon on Rank entries whose Id equals the broadcast's PlayerId. A null
        /// broadcast is ignored.
        /// </summary>
        public void UpdatePlayerIcon(BraodUpdateIcon updateIcon)
        {
            if (updateIcon == null)
            {
                return;
            }
            // Unlike UpdatePlayerName, these loops have no break, so every matching entry in each
            // list gets the new icon, not only the first.
            foreach (Rank rank in dayWealths)
            {
                if (rank.Id == updateIcon.PlayerId)
                {
                    rank.Icon = updateIcon.Icon;
                }
            }
            foreach (Rank rank in dayCharms)
            {
                if (rank.Id == updateIcon.PlayerId)
                {
                    rank.Icon = updateIcon.Icon;
                }
            }
            foreach (Rank rank in weekWealths)
            {
                if (rank.Id == updateIcon.PlayerId)
                {
                    rank.Icon = updateIcon.Icon;
                }
            }
            foreach (Rank rank in weekCharms)
            {
                if (rank.Id == updateIcon.PlayerId)
                {
                    rank.Icon = updateIcon.Icon;
                }
            }
            foreach (Rank rank in totalWealths)
            {
                if (rank.Id == updateIcon.PlayerId)
                {
                    rank.Icon = updateIcon.Icon;
                }
            }
            foreach (Rank rank in totalCharms)
            {
                if (rank.Id == updateIcon.PlayerId)
                {
                    rank.Icon = updateIcon.Icon;
                }
            }
        }

        /// <summary>
        /// Lists are emptied directly, and the totals are reset through their properties so each
        /// one raises a change notification; clearing the fields would not.
        /// </summary>
        public void Clear()
        {
            this.dayWealths.Clear();
            this.dayCharms.Clear();
            this.weekWealths.Clear();
            this.weekCharms.Clear();
            this.totalWealths.Clear();
            this.totalCharms.Clear();

            DayWealthTotal = 0;
            DayCharmTotal = 0;
            WeekWealthTotal = 0;
            WeekCharmTotal = 0;
            AllWealthTotal = 0;
            AllCharmTotal = 0;
        }
    }
}
