/*
 * Binds one entry of a room's gift list: identity, category, price, wealth level, icons, activity
 * marks, bag count and selection state, with every setter raising NotifyPropertyChanged under its
 * property's name.
 */
using ServiceApi.Bean;

namespace ServiceApi.Gift.Bean
{
    /// <summary>
    /// 房间礼物列表
    /// </summary>
    public class RoomGift : BaseBean
    {
        private int giftId;
        private int categoryId;
        private int giftType;
        private int dynamic;
        /// <summary>
        /// Starts at 0 and is only stored; nothing here ties it to GiftPrice or any other field.
        /// </summary>
        private int bagNum;
        private int giftPrice;
        private int giftWealthLevel;
        private string giftIcon;
        /// <summary>
        /// ActivityMark and ActivityMark2 are two separate slots with no ordering or fallback
        /// between them in this class.
        /// </summary>
        private string activityMark;
        private string activityMark2;
        private string giftName;
        private bool isWeekStarGift;
        /// <summary>
        /// Plain state for the list view; nothing here clears the flag on other entries, so keeping
        /// a single selection is up to whoever sets it.
        /// </summary>
        private bool isSelected;
        private bool isAllSend;
        /// <summary>
        /// Has the same int[] shape that Gift.GetGiftSelectNumber returns; null until assigned.
        /// </summary>
        private int[] giftNumber;//配置在礼物列表的数量

        public int GiftId
        {
            get { return giftId; }
            set { giftId = value; NotifyPropertyChanged("GiftId"); }
        }
        public int CategoryId
        {
            get { return categoryId; }
            set { categoryId = value; NotifyPropertyChanged("CategoryId"); }
        }
        public int GiftType
        {
            get { return giftType; }
            set { giftType = value; NotifyPropertyChanged("GiftType"); }
        }
        public int Dynamic
        {
            get { return dynamic; }
            set { dynamic = value; NotifyPropertyChanged("Dynamic"); }
        }
        public int BagNum
        {
            get { return bagNum; }
            set { bagNum = value; NotifyPropertyChanged("BagNum"); }
        }
        public int GiftPrice
        {
            get { return giftPrice; }
            set { giftPrice = value; NotifyPropertyChanged("GiftPrice"); }
        }
        public int GiftWealthLevel
        {
            get { return giftWealthLevel; }
            set { giftWealthLevel = value; NotifyPropertyChanged("GiftWealthLevel"); }
        }
        public string GiftIcon
        {
            get { return giftIcon; }
            set { giftIcon = value; NotifyPropertyChanged("GiftIcon"); }
        }
        public string ActivityMark
        {
            get { return activityMark; }
            set { activityMark = value; NotifyPropertyChanged("ActivityMark"); }
        }
        public string ActivityMark2
        {
            get { return activityMark2; }
            set { activityMark2 = value; NotifyPropertyChanged("ActivityMark2"); }
        }
        public string GiftName
        {
            get { return giftName; }
            set { giftName = value; NotifyPropertyChanged("GiftName"); }
        }
        public bool IsWeekStarGift
        {
            get { return isWeekStarGift; }
            set { isWeekStarGift = value; NotifyPropertyChanged("IsWeekStarGift"); }
        }
        public bool IsSelected
        {
            get { return isSelected; }
            set { isSelected = value; NotifyPropertyChanged("IsSelected"); }
        }
        public bool IsAllSend
        {
            get { return isAllSend; }
            set { isAllSend = value; NotifyPropertyChanged("IsAllSend"); }
        }
        public int[] GiftNumber
        {
            get { return giftNumber; }
            // Notification fires only when an array is assigned; changing elements inside the
            // current array raises nothing, so replace the array to make bindings refresh.
            set { giftNumber = value; NotifyPropertyChanged("GiftNumber"); }
        }
    }
}
