/*
 * Holds a separate copy of the seats for a pick round, along with four values that follow its
 * progress. Each value raises a change notice when set. InitMateChairs fills the copy from a given
 * seat list, and Clear empties it and zeroes the values.
 */
using Pb;
using ServiceApi.Bean;
using ServiceApi.Room.Bean;
using Chair = ServiceApi.Room.Bean.Chair;

namespace ServiceApi.Room.Session
{
    /// <summary>
    /// Separate copy of the seats used for the mate selection round.
    /// </summary>
    public class MateInfo : BaseBean
    {
        /// <summary>
        /// One instance for the object's life: InitMateChairs and Clear change it in place, so any
        /// holder of the reference from GetMateList sees the updates.
        /// </summary>
        private AsyncObservableCollection<ChairBean> mateList = new AsyncObservableCollection<ChairBean>();

        private bool isStartSelect;

        private long selectedPlayerId;

        private long ninetyCountSecond;

        private long selectNum;

        public bool IsStartSelect
        {
            get => isStartSelect; set
            {
                isStartSelect = value;
                NotifyPropertyChanged("IsStartSelect");
            }
        }

        public long SelectedPlayerId
        {
            get => selectedPlayerId; set
            {
                selectedPlayerId = value;
                NotifyPropertyChanged("SelectedPlayerId");
            }
        }

        public long NinetyCountSecond
        {
            get => ninetyCountSecond; set
            {
                ninetyCountSecond = value;
                NotifyPropertyChanged("NinetyCountSecond");
            }
        }

        public long SelectNum
        {
            get => selectNum; set
            {
                selectNum = value;
                NotifyPropertyChanged("SelectNum");
            }
        }

        public AsyncObservableCollection<ChairBean> GetMateList()
        {
            return mateList;
        }

        public void InitMateChairs(AsyncObservableCollection<ChairBean> chairBeans)
        {
            // Cleared first, so calling again replaces the copy instead of adding to it. Nine
            // seats in give nine beans out, in the same order.
            mateList.Clear();
            foreach (ChairBean chairBean in chairBeans)
            {
                Chair chair = chairBean.Chair;
                // A new Chair is built so changes to the mate list do not touch the live seats;
                // Player is still shared by reference, and only these five fields are copied.
                Chair chair1 = new Chair();
                chair1.GoldLevel = chair.GoldLevel;
                chair1.Player = chair.Player;
                chair1.ChairId = chair.ChairId;
                chair1.Status = chair.Status;
                chair1.OperatorId = chair.OperatorId;

                // Only Chair is set on the new bean; values such as IntimateType are not carried
                // over from the source bean.
                ChairBean chairBean1 = new ChairBean();
                chairBean1.Chair = chair1;
                mateList.Add(chairBean1);
            }
        }

        /// <summary>
        /// Resets through the setters, so bound views get a notice for each of the four values as
        /// well as the list change.
        /// </summary>
        public void Clear()
        {
            mateList.Clear();
            IsStartSelect = false;
            SelectedPlayerId = 0;
            NinetyCountSecond = 0;
            SelectNum = 0;
        }
    }
}
