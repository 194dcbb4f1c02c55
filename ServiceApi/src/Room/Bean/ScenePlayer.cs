/*
 * Represents one player in a room scene for data binding. It carries identity, display and level
 * fields, online and admin state, two flag words, speaking and sound switches, sex and an effects
 * collection. Each setter stores its field and then raises a change notification named after the
 * property, with no equality check. Two getters compute their result instead of returning the
 * field: Icon passes the stored value through PathData.getHeadImgUrl, and IsSelf compares PlayerId
 * with the master profile id on every read. EmojiUI starts as a new EmojiUIControlObj, while
 * Effects stays null until assigned.
 */
using Google.Protobuf.Collections;
using LibCore.Service;
using Pb;
using ServiceApi.Bean;
using ServiceApi.Effect;
using ServiceApi.Emoji;
using ServiceApi.User;
using ServiceApi.Utils;

namespace ServiceApi.Room.Bean

{
    /// <summary>
    /// Chair.Player can hold a ScenePlayer, so a change made here notifies that seat's bindings
    /// through this object, not through the Chair.
    /// </summary>
    public class ScenePlayer : BaseBean
    {
        long playerId;
        private long showId;
        private string playerName;
        private string icon;
        private string wealthIcon;
        private string charmIcon;
        private int wealthLevel;
        private int charmLevel;
        private long playerId2;
        private OnlineStateType onlineState;
        private RoomAdminType adminType;
        private uint createAt;
        /// <summary>
        /// Flags and Flags2 are stored and notified as whole long values; this class does not
        /// interpret any bit.
        /// </summary>
        private long flags;
        private long flags2;
        private bool isCharge;

        /// <summary>
        /// Kept as a raw long; nothing here turns it into a time or checks it against the clock.
        /// </summary>
        private long forbidSpeakTime;//禁止发言
        private bool chairBanSpeak;
        private bool chairSpeakOnoff;
        private bool accompanyOnoff;
        private bool soundOnoff;
        private SexType sex;
        /// <summary>
        /// Null until assigned. Only replacing the whole collection raises "Effects"; changes to
        /// its items are not reported through this property.
        /// </summary>
        private AsyncObservableCollection<Effect.Effect> effects;
 
        private bool isSelf;
        private EmojiUIControlObj emojiUI = new EmojiUIControlObj();

        public long PlayerId
        {
            get
            {
                return this.playerId;
            }

            set
            {
                this.playerId = value;

                NotifyPropertyChanged("PlayerId");
            }
        }
        public long ShowId
        {
            get
            {
                return this.showId;
            }

            set
            {
                this.showId = value;

                NotifyPropertyChanged("ShowId");
            }
        }
        public string PlayerName
        {
            get
            {
                return this.playerName;
            }

            set
            {
                this.playerName = value;

                NotifyPropertyChanged("PlayerName");
            }
        }
        /// <summary>
        /// Get and set do not match. The setter stores the raw value, but the getter returns
        /// PathData.getHeadImgUrl(icon, 4), so reading Icon and assigning the result back sends an
        /// already converted value through the conversion again.
        /// </summary>
        public string Icon
        {
            get
            {
                return PathData.getHeadImgUrl(this.icon, 4);
            }

            set
            {
                this.icon = value;

                NotifyPropertyChanged("Icon");
            }
        }
        public string WealthIcon
        {
            get
            {
                return this.wealthIcon;
            }

            set
            {
                this.wealthIcon = value;

                NotifyPropertyChanged("WealthIcon");
            }
        }
        public string CharmIcon
        {
            get
            {
                return this.charmIcon;
            }

            set
            {
                this.charmIcon = value;

                NotifyPropertyChanged("CharmIcon");
            }
        }
        public int WealthLevel
        {
            get
            {
                return this.wealthLevel;
            }

            set
            {
                this.wealthLevel = value;

                NotifyPropertyChanged("WealthLevel");
            }
        }
        public int CharmLevel
        {
            get
            {
                return this.charmLevel;
            }

            set
            {
                this.charmLevel = value;

                NotifyPropertyChanged("CharmLevel");
            }
        }
        public long PlayerId2
        {
            get
            {
                return this.playerId2;
            }

            set
            {
                this.playerId2 = value;

                NotifyPropertyChanged("PlayerId2");
            }
        }
        public OnlineStateType OnlineState
        {
            get
            {
                return this.onlineState;
            }

            set
            {
                this.onlineState = value;

                NotifyPropertyChanged("OnlineState");
            }
        }
        public RoomAdminType AdminType
        {
            get
            {
                return this.adminType;
            }

            set
            {
                this.adminType = value;

                NotifyPropertyChanged("AdminType");
            }
        }
        /// <summary>
        /// Stored as the unsigned value it was given; nothing here converts it to a date.
        /// </summary>
        public uint CreateAt
        {
            get
            {
                return this.createAt;
            }

            set
            {
                this.createAt = value;

                NotifyPropertyChanged("CreateAt");
            }
        }

        public long Flags
        {
            get
            {
                return this.flags;
            }

            set
            {
                this.flags = value;

                NotifyPropertyChanged("Flags");
            }
        }
        public long Flags2
        {
            get
            {
                return this.flags2;
            }

            set
            {
                this.flags2 = value;

                NotifyPropertyChanged("Flags2");
            }
        }
        public bool IsCharge
        {
            get
            {
                return this.isCharge;
            }

            set
            {
                this.isCharge = value;

                NotifyPropertyChanged("IsCharge");
            }
        }
        public long ForbidSpeakTime
        {
            get
            {
                return this.forbidSpeakTime;
            }

            set
            {
                this.forbidSpeakTime = value;

                NotifyPropertyChanged("ForbidSpeakTime");
            }
        }
        public bool ChairBanSpeak
        {
            get
            {
                return this.chairBanSpeak;
            }

            set
            {
                this.chairBanSpeak = value;

                NotifyPropertyChanged("ChairBanSpeak");
            }
        }



        public bool ChairSpeakOnoff
        {
            get
            {
                return this.chairSpeakOnoff;
            }

            set
            {
                this.chairSpeakOnoff = value;

                NotifyPropertyChanged("ChairSpeakOnoff");
            }
        }

        public bool AccompanyOnoff
        {
            get
            {
                return this.accompanyOnoff;
            }

            set
            {
                this.accompanyOnoff = value;

                NotifyPropertyChanged("AccompanyOnoff");
            }
        }
        public bool SoundOnoff
        {
            get
            {
                return this.soundOnoff;
            }

            set
            {
                this.soundOnoff = value;

                NotifyPropertyChanged("SoundOnoff");
            }
        }
        public SexType Sex
        {
            get
            {
                return this.sex;
            }

            set
            {
                this.sex = value;
                NotifyPropertyChanged("Sex");
            }
        }
        public AsyncObservableCollection<Effect.Effect> Effects
        {
            get
            {
                return this.effects;
            }

            set
            {
                this.effects = value;
                NotifyPropertyChanged("Effects");
            }
        }


        /// <summary>
        /// 是否是自己
        /// </summary>
        public bool IsSelf
        {
            // The value is recomputed on every read from the current PlayerId and the logged-in
            // master profile; the isSelf field written by the setter is not read here. Changing
            // PlayerId raises no IsSelf notification, so bound views see a new result only when
            // IsSelf itself is assigned or re-read.
            get
            {
                return IsMySelf();
            }

            set
            {
                this.isSelf = value;
                NotifyPropertyChanged("IsSelf");
            }
        }

        /// <summary>
        /// True only when PlayerId equals the Id of the profile that
        /// getUserSession().GetMasterProfile() returns on the registered IUserService, so that
        /// service and its session must be available whenever IsSelf is read.
        /// </summary>
        private bool IsMySelf()
        {
            return this.PlayerId == SC.Get<IUserService>().getUserSession().GetMasterProfile().Id;
        }

        public EmojiUIControlObj EmojiUI
        {
            get
            {
                return this.emojiUI;
            }

            set
            {
                this.emojiUI = value;
                NotifyPropertyChanged("EmojiUI");
            }
        }


        /// <summary>
        /// Formats both ids: playerId 5 and PlayerId2 7 give "[ID=5 ID2=7]".
        /// </summary>
        public override string ToString()
        {
            return string.Format("[ID={0} ID2={1}]", playerId, this.PlayerId2);
        }
    }
}
