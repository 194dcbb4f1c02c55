/*
 * Describes one intimate-friend entry for binding: relation types, both player ids, the friend's
 * name, icon and sex, display strings for background, title and colours, and intimacy and
 * experience numbers. Every setter stores its value and raises a notification carrying the literal
 * property name, so renaming a property means updating that string too. FriendIcon is the only
 * getter that does not return the stored value as it is.
 */
using Pb;
using ServiceApi.Bean;
using ServiceApi.Utils;

namespace ServiceApi.Intimate.Bean
{
    public class IntiFriendBean : BaseBean
    {
        /// <summary>
        /// These are the backing fields, one per public property. They start at their type
        /// defaults: zero for numbers and enums, and null for strings.
        /// </summary>
        private IntimateType type;
        private int type2;
        private long playerId;
        private long friendId;
        private string friendName;
        /// <summary>
        /// Holds the icon value exactly as it was assigned. Only the FriendIcon getter transforms
        /// it.
        /// </summary>
        private string friendicon;
        private string accompanyTime;
        private string createAt;
        private string autoday;
        private string inti_bg;
        private string inti_title;
        private string inti_textcolor;
        private string _intiTextcolor_FriendName;
        private int intimate_val;
        private int exp;
        private int exp_level;
        private int curr_level_exp;
        private int next_level_exp;
        private SexType friend_sex;
        /// <summary>
        /// 类型
        /// </summary>
        public IntimateType Type
        {
            get { return this.type; }
            set
            {
                this.type = value;
                this.NotifyPropertyChanged("Type");
            }
        }

        /// <summary>
        /// This value is set and notified independently of Type. Changing one does not notify
        /// listeners of the other.
        /// </summary>
        public int Type2
        {
            get { return this.type2; }
            set
            {
                this.type2 = value;
                this.NotifyPropertyChanged("Type2");
            }
        }

        /// <summary>
        /// 玩家Id
        /// </summary>
        public long PlayerId
        {
            get { return this.playerId; }
            set
            {
                this.playerId = value;
                this.NotifyPropertyChanged("PlayerId");
            }
        }


        /// <summary>
        /// 好友Id
        /// </summary>
        public long FriendId
        {
            get { return this.friendId; }
            set
            {
                this.friendId = value;
                this.NotifyPropertyChanged("FriendId");
            }
        }

        /// <summary>
        /// 好友名称
        /// </summary>
        public string FriendName
        {
            get { return this.friendName; }
            set
            {
                this.friendName = value;
                this.NotifyPropertyChanged("FriendName");
            }
        }

        /// <summary>
        /// The getter does not return what was set. It passes the stored value and the fixed
        /// argument 4 to PathData.getHeadImgUrl and returns that result, so reading back right
        /// after a set may give a different string.
        /// </summary>
        public string FriendIcon
        {
            get { return PathData.getHeadImgUrl(friendicon, 4); }
            set
            {
                this.friendicon = value;
                this.NotifyPropertyChanged("FriendIcon");
            }
        }

        /// <summary>
        /// AccompanyTime, CreateAt and AutoDay are kept as raw strings. They are never parsed or
        /// validated here, so their format is whatever the caller supplies.
        /// </summary>
        public string AccompanyTime
        {
            get { return this.accompanyTime; }
            set
            {
                this.accompanyTime = value;
                this.NotifyPropertyChanged("AccompanyTime");
            }
        }

        public string CreateAt
        {
            get { return this.createAt; }
            set
            {
                this.createAt = value;
                this.NotifyPropertyChanged("CreateAt");
            }
        }


        public string AutoDay
        {
            get { return this.autoday; }
            set
            {
                this.autoday = value;
                this.NotifyPropertyChanged("AutoDay");
            }
        }


        public string Inti_bg
        {
            get { return this.inti_bg; }
            set
            {
                this.inti_bg = value;
                this.NotifyPropertyChanged("Inti_bg");
            }
        }

        public string Inti_Title
        {
            get { return this.inti_title; }
            set
            {
                this.inti_title = value;
                this.NotifyPropertyChanged("Inti_Title");
            }
        }

        /// <summary>
        /// Inti_TextColor and Inti_TextColor_FriendName are two independent strings. Setting one
        /// leaves the other and its listeners untouched.
        /// </summary>
        public string Inti_TextColor
        {
            get { return this.inti_textcolor; }
            set
            {
                this.inti_textcolor = value;
                this.NotifyPropertyChanged("Inti_TextColor");
            }
        }

        public string Inti_TextColor_FriendName
        {
            get { return this._intiTextcolor_FriendName; }
            set
            {
                this._intiTextcolor_FriendName = value;
                this.NotifyPropertyChanged("Inti_TextColor_FriendName");
            }
        }

        /// <summary>
        /// IntimateVal, Exp, ExpLevel, CurrLevelExp and NextLevelExp are stored independently. No
        /// setter checks that Exp lies between the level bounds or recomputes the level, so whoever
        /// fills the bean must set each value.
        /// </summary>
        public int IntimateVal
        {
            get { return this.intimate_val; }
            set
            {
                this.intimate_val = value;
                this.NotifyPropertyChanged("IntimateVal");
            }
        }
        public int Exp
        {
            get { return this.exp; }
            set
            {
                this.exp = value;
                this.NotifyPropertyChanged("Exp");
            }
        }
        public int ExpLevel
        {
            get { return this.exp_level; }
            set
            {
                this.exp_level = value;
                this.NotifyPropertyChanged("ExpLevel");
            }
        }
        public int CurrLevelExp
        {
            get { return this.curr_level_exp; }
            set
            {
                this.curr_level_exp = value;
                this.NotifyPropertyChanged("CurrLevelExp");
            }
        }
        public int NextLevelExp
        {
            get { return this.next_level_exp; }
            set
            {
                this.next_level_exp = value;
                this.NotifyPropertyChanged("NextLevelExp");
            }
        }
        public SexType FriendSex
        {
            get { return this.friend_sex; }
            set
            {
                this.friend_sex = value;
                this.NotifyPropertyChanged("FriendSex");
            }
        }
    }
}
