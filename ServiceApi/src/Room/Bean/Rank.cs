/*
 * Represents one ranked user as a BaseBean. Each property wraps a private field and calls the
 * inherited NotifyPropertyChanged with its own name after every assignment, whether or not the
 * value changed. Only Icon differs: it stores the raw value but returns it converted through
 * PathData.getHeadImgUrl on each read. The rank, contribution value and gap are stored as given
 * and are not derived from one another.
 */
using ServiceApi.Bean;
using ServiceApi.Utils;


namespace ServiceApi.Room.Bean
{
    /// <summary>
    /// 贡献榜和守护榜的实体类
    /// </summary>
    public class Rank : BaseBean
    {
        private string name;

        /// <summary>
        /// 系统发送的用户名称
        /// </summary>
        public string Name
        {
            get { return name; }
            set
            {
                name = value;
                NotifyPropertyChanged("Name");
            }
        }

        private string icon;

        /// <summary>
        /// 系统发送的用户头像
        /// </summary>
        public string Icon
        {
            // The getter passes the stored raw value and the fixed argument 4 to
            // PathData.getHeadImgUrl on every read, so Icon does not return what was assigned.
            // Copying one Rank's Icon into another's pushes the already converted value through
            // the call a second time.
            get { return PathData.getHeadImgUrl(icon, 4); }
            set
            {
                // Only the raw value is stored and the converted result is not cached, so each
                // read of Icon repeats the getHeadImgUrl call.
                icon = value;
                NotifyPropertyChanged("Icon");
            }
        }
        private string rankIcon;

        /// <summary>
        /// 系统发送的排名图标
        /// </summary>
        public string RankIcon
        {
            get { return rankIcon; }
            set
            {
                rankIcon = value;
                NotifyPropertyChanged("RankIcon");
            }
        }
        private Pb.SexType sex;
        /// <summary>
        /// 系统发送的用户性别
        /// </summary>
        public Pb.SexType Sex
        {
            get { return sex; }
            set
            {
                sex = value;
                NotifyPropertyChanged("Sex");
            }
        }
        private long id;

        /// <summary>
        /// 系统发送的用户ID
        /// </summary>
        public long Id
        {
            get { return id; }
            set
            {
                id = value;
                NotifyPropertyChanged("Id");
            }
        }
        private long showId;

        /// <summary>
        /// 优米显示ID
        /// </summary>
        public long ShowId
        {
            get { return showId; }
            set
            {
                showId = value;
                NotifyPropertyChanged("ShowId");
            }
        }

        private int level;
        /// <summary>
        /// 系统发送的魅力等级
        /// </summary>
        public int Level
        {
            get { return level; }
            set
            {
                level = value;
                NotifyPropertyChanged("Level");
            }
        }

        private long rankValue;
        /// <summary>
        /// 系统发送用户贡献值
        /// </summary>
        public long RankValue
        {
            get { return rankValue; }
            set
            {
                rankValue = value;
                NotifyPropertyChanged("RankValue");
            }
        }
        /// <summary>
        /// GapVal is stored as given and is not computed from RankValue of this or any other entry;
        /// whoever fills the list must set it.
        /// </summary>
        private long gapVal;
        /// <summary>
        /// 贡献差值
        /// </summary>
        public long GapVal
        {
            get { return gapVal; }
            set
            {
                gapVal = value;
                NotifyPropertyChanged("GapVal");
            }
        }

        private long giftId;
        /// <summary>
        /// 礼物id，自定义礼物
        /// </summary>
        public long GiftId
        {
            get { return giftId; }
            set
            {
                giftId = value;
                NotifyPropertyChanged("GiftId");
            }
        }

        /// <summary>
        /// This is a signed int, while CrackEggRankListItem keeps GiftNum, GiftId, Ranking, Level
        /// and ResTime as uint, so converting between the two item types needs explicit casts.
        /// </summary>
        private int giftNum;
        /// <summary>
        /// 礼物个数，赋0
        /// </summary>
        public int GiftNum
        {
            get { return giftNum; }
            set
            {
                giftNum = value;
                NotifyPropertyChanged("GiftNum");
            }
        }
        private int ranking;
        /// <summary>
        /// 排名
        /// </summary>
        public int Ranking
        {
            get { return ranking; }
            set
            {
                ranking = value;
                NotifyPropertyChanged("Ranking");
            }
        }

        private int resTime;

        public int ResTime
        {
            get { return resTime; }
            set
            {
                resTime = value;
                NotifyPropertyChanged("ResTime");
            }
        }

    }
}
