/*
 * Holds one user's profile and ranking data as bindable properties. Every setter stores its value
 * in the matching backing field and then calls NotifyPropertyChanged with the property's name,
 * which raises PropertyChanged so that data-bound views refresh. Because notification follows the
 * assignment, handlers that read the property see the new value. Setters do no validation and
 * raise the event even when the new value equals the old one. Until assigned, the string and
 * object properties are null and the numeric ones are zero.
 */
using Google.Protobuf.WellKnownTypes;
using Pb;
using ServiceApi.Effect;
using ServiceApi.IM;

namespace ServiceApi.User.Bean
{
    /**
     * USER基本类
     */
    public class UserBean: System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields, one per property; writing a field directly instead of through its
        /// property changes the value without any notification.
        /// </summary>
        long wealth;
        int wealthLevel;
        string birthday;
        long flag;
        long flag2;
        int fansNum;
        string signature;
        string city;
        SexType sex;
        string icon;
        uint createAt;
        long roomId;
        long charm;
        int charmLevel;
        string name;
        long id2;
        long id;
        uint exp;
        int mSlot;
        int expRank;
        int wealthRank;
        int charmRank;
        string friend_alias;
        bool _IsCertificated;
        ClanInfo clanInfo;
        /// <summary>
        /// Starts null; nothing in this class creates the collection, so readers of Effects must
        /// allow for null.
        /// </summary>
        AsyncObservableCollection<Effect.Effect> mEffects;
        string mMind;
        int mShortIdSlot;
        long mGoodAccount;
        
        UserBillCfgInfo mBillCfgInfo;    

        /// <summary>
        /// The string passed to NotifyPropertyChanged must match the property name exactly; a
        /// misspelled name, or a stale one after a rename, leaves bindings to this property
        /// unrefreshed.
        /// </summary>
        public long Wealth
        {
            get { return wealth; }
            set { wealth = value; NotifyPropertyChanged("Wealth"); }
        }

        public int WealthLevel
        {
            get { return wealthLevel; }
            set { wealthLevel = value; NotifyPropertyChanged("WealthLevel"); }
        }

        public string Birthday
        {
            get { return birthday; }
            set { birthday = value; NotifyPropertyChanged("Birthday"); }
        }

        public long Flag
        {
            get { return flag; }
            set { flag = value; NotifyPropertyChanged("Flag"); }
        }

        public long Flag2
        {
            get { return flag2; }
            set { flag2 = value; NotifyPropertyChanged("Flag2"); }
        }

        public int FansNum
        {
            get { return fansNum; }
            set { fansNum = value; NotifyPropertyChanged("FansNum"); }
        }

        public string Signature
        {
            get { return signature; }
            set { signature = value; NotifyPropertyChanged("Signature"); }
        }
        public string City
        {
            get { return city; }
            set { city = value; NotifyPropertyChanged("City"); }
        }
        public SexType Sex
        {
            get { return sex; }
            set { sex = value; NotifyPropertyChanged("Sex"); }
        }
        public string Icon
        {
            get { return icon; }
            set { icon = value; NotifyPropertyChanged("Icon"); }
        }
        
        public uint CreateAt
        {
            get { return createAt; }
            set { createAt = value; NotifyPropertyChanged("CreateAt"); }
        }

        public long RoomId
        {
            get { return roomId; }
            set { roomId = value; NotifyPropertyChanged("RoomId"); }
        }
        public long Charm
        {
            get { return charm; }
            set { charm = value; NotifyPropertyChanged("Charm"); }
        }
        public int CharmLevel
        {
            get { return charmLevel; }
            set { charmLevel = value; NotifyPropertyChanged("CharmLevel"); }
        }
        public string Name
        {
            get { return name; }
            set { name = value; NotifyPropertyChanged("Name"); }
        }

        /// <summary>
        /// These expression-bodied getters behave the same as the longer form above: the setter
        /// assigns, then notifies under the property's own name.
        /// </summary>
        public long Id2 { get => id2; set { id2 = value; NotifyPropertyChanged("Id2"); } }
        public long Id { get => id; set { id = value; NotifyPropertyChanged("Id"); } }
        public uint Exp { get => exp; set { exp = value; NotifyPropertyChanged("Exp"); } }
        /// <summary>
        /// The property is Slot while its field is mSlot; the notification uses the property name,
        /// which is the name bindings listen for.
        /// </summary>
        public int Slot { get => mSlot; set { mSlot = value; NotifyPropertyChanged("Slot"); } }
        public int ExpRank { get => expRank; set { expRank = value; NotifyPropertyChanged("ExpRank"); } }
        public int WealthRank { get => wealthRank; set { wealthRank = value; NotifyPropertyChanged("WealthRank"); } }
        public int CharmRank { get => charmRank; set { charmRank = value; NotifyPropertyChanged("CharmRank"); } }
        /// <summary>
        /// Same rule as Slot: the field is friend_alias, but "FriendAlias" is raised because
        /// bindings refer to the property.
        /// </summary>
        public string FriendAlias { get => friend_alias; set { friend_alias = value; NotifyPropertyChanged("FriendAlias"); } }
        public bool IsCertificated
        {
            get
            {
                return _IsCertificated;
            }
            set
            {
                _IsCertificated = value;
                NotifyPropertyChanged("IsCertificated");
            }
        }
        

        public ClanInfo Clan { get => clanInfo; set { clanInfo = value; NotifyPropertyChanged("Clan"); } }
        /// <summary>
        /// Only replacing the whole collection goes through this setter and raises Effects; adding
        /// or removing items inside the collection does not.
        /// </summary>
        public AsyncObservableCollection<Effect.Effect> Effects { get => mEffects; set { mEffects = value; NotifyPropertyChanged("Effects"); } }
        public string Mind { get => mMind; set { mMind = value; NotifyPropertyChanged("Mind"); } }
        public int ShortIdSlot
        {
            get
            {
                return mShortIdSlot;
            }
            set
            {
                mShortIdSlot = value;
                NotifyPropertyChanged("ShortIdSlot");
            }
        }
        public long GoodAccount
        {
            get
            {
                return mGoodAccount;
            }
            set
            {
                mGoodAccount = value;
                NotifyPropertyChanged("GoodAccount");
            }
        }
        public UserBillCfgInfo BillCfgInfo { get => mBillCfgInfo; set { mBillCfgInfo = value; NotifyPropertyChanged("BillCfgInfo"); } }

        /**
        * 属性改变通知UI刷新
        */
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Public, so other code can also raise a change for any name, for example after filling
        /// several fields at once.
        /// </summary>
        public void NotifyPropertyChanged(string propertyName)
        {
            // PropertyChanged is null while no handler is attached; this check keeps a bean with
            // no bound view from throwing when a setter runs.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
