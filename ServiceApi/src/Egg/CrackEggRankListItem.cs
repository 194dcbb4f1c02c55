/*
 * Carries one ranked user entry as a BaseBean. Each of its ten properties wraps a private field:
 * the getter returns the field as stored, and the setter assigns it and then calls the inherited
 * NotifyPropertyChanged with the property's name, even if the value is unchanged. The string
 * literal must be kept equal to the property name when either is renamed.
 */
using ServiceApi.Bean;
using Gender = Pb.SexType; 

namespace ServiceApi.Egg
{
    // 砸蛋榜单 enter_res 3

    public class CrackEggRankListItem : BaseBean
    {
        private long id;
        private string name;
        /// <summary>
        /// Gender is the alias for Pb.SexType declared above, the same type Rank.Sex uses, so a
        /// value can be assigned between the two without conversion.
        /// </summary>
        private Gender sex;
        private uint level;
        /// <summary>
        /// Level, ResTime, GapVal, GiftId, GiftNum and Ranking are unsigned here, while Rank holds
        /// the matching values as int or long, so moving data between the two needs explicit casts
        /// and a negative source value cannot be represented.
        /// </summary>
        private uint res_time;
        /// <summary>
        /// 贡献的优米之间的差值
        /// </summary>
        private uint gapVal;

        /// <summary>
        /// 头像
        /// </summary>
        private string icon;

        /// <summary>
        /// 礼物 ID
        /// </summary>
        private uint giftId;

        /// <summary>
        /// 数量
        /// </summary>
        private uint giftNum;

        /// <summary>
        /// 排名
        /// </summary>
        private uint ranking;

        public long Id
        {
            get { return id; }
            set
            {
                id = value;
                NotifyPropertyChanged("Id");
            }
        }

        public string Name
        {
            get { return name; }
            set
            {
                name = value;
                NotifyPropertyChanged("Name");
            }
        }

        public Gender Sex
        {
            get { return sex; }
            set
            {
                sex = value;
                NotifyPropertyChanged("Sex");
            }
        }

        public uint Level
        {
            get { return level; }
            set
            {
                level = value;
                NotifyPropertyChanged("Level");
            }
        }

        public uint ResTime
        {
            get { return res_time; }
            set
            {
                res_time = value;
                // The name passed is the property name ResTime, not the field name res_time.
                NotifyPropertyChanged("ResTime");
            }
        }

        public uint GapVal
        {
            get { return gapVal; }
            set
            {
                gapVal = value;
                NotifyPropertyChanged("GapVal");
            }
        }

        public string Icon
        {
            get { return icon; }
            set
            {
                icon = value;
                NotifyPropertyChanged("Icon");
            }
        }

        public uint GiftId
        {
            get { return giftId; }
            set
            {
                giftId = value;
                NotifyPropertyChanged("GiftId");
            }
        }

        public uint GiftNum
        {
            get { return giftNum; }
            set
            {
                giftNum = value;
                NotifyPropertyChanged("GiftNum");
            }
        }

        public uint Ranking
        {
            get { return ranking; }
            set
            {
                ranking = value;
                NotifyPropertyChanged("Ranking");
            }
        }
    }
}
