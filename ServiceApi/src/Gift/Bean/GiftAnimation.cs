/*
 * Holds one gift-sending event for display: sender, receiver, rooms, gift details, totals and an
 * animation status string. Every property except Gift stores its value in a private field and then
 * calls NotifyPropertyChanged with its own name, so bound UI refreshes when a value is assigned.
 */
using ServiceApi.Bean;
using System.Windows;

namespace ServiceApi.Gift.Bean
{
    public class GiftAnimation : BaseBean
    {

        /// <summary>
        /// Backing fields start at 0, false or null; only isIntiMsg has an explicit default.
        /// </summary>
        private long duration;
        private long senderId;
        private long receiveId;
        /// <summary>
        /// Two room ids are kept side by side; nothing in this class relates them, so each must be
        /// set from its own source.
        /// </summary>
        private long roomId, roomId2;
        private int giftId;
        private int giftPrice;
        private int giftType;
        private int wealthLevel;
        private int giftNum;
        private long totalGoldCoin;
        private int giftBgType;
        private bool isFullService;
        private string giftIcon;
        private string smallAnimUrl;
        private string mutAnimationUrl;
        private string giftName;
        private string senderName;
        private string senderIcon;
        private string receiveIcon;
        private string receiveName;
        private string animationStatus;

        /// <summary>
        /// Auto-property with no change notification, so bindings to Gift do not update when it is
        /// reassigned after the view has read it; the other properties are not refreshed from it
        /// either.
        /// </summary>
        public Gift Gift { get; set; }

        /// <summary>
        /// Starts Collapsed, so whatever is bound to IsIntiMsg stays hidden until the setter
        /// assigns Visible.
        /// </summary>
        private Visibility isIntiMsg = Visibility.Collapsed;

        public Visibility IsIntiMsg
        {
            get { return isIntiMsg; }
            // The notification string must match the property name exactly; renaming a property
            // without renaming its string silently breaks the bindings that use it.
            set { isIntiMsg = value; NotifyPropertyChanged("IsIntiMsg"); }
        }

        public long Duration
        {
            get { return duration; }
            // Setters notify on every assignment, even when the new value equals the old one, so
            // repeated writes cause repeated refreshes.
            set { duration = value; NotifyPropertyChanged("Duration"); }
        }
        public long SenderId
        {
            get { return senderId; }
            set { senderId = value; NotifyPropertyChanged("SenderId"); }
        }
        public long ReceiveId
        {
            get { return receiveId; }
            set { receiveId = value; NotifyPropertyChanged("ReceiveId"); }
        }
        public long RoomId
        {
            get { return roomId; }
            set { roomId = value; NotifyPropertyChanged("RoomId"); }
        }
        public long RoomId2
        {
            get { return roomId2; }
            set { roomId2 = value; NotifyPropertyChanged("RoomId2"); }
        }
        public int GiftId
        {
            get { return giftId; }
            set { giftId = value; NotifyPropertyChanged("GiftId"); }
        }
        public int GiftPrice
        {
            get { return giftPrice; }
            set { giftPrice = value; NotifyPropertyChanged("GiftPrice"); }
        }
        public int GiftType
        {
            get { return giftType; }
            set { giftType = value; NotifyPropertyChanged("GiftType"); }
        }
        public int WealthLevel
        {
            get { return wealthLevel; }
            set { wealthLevel = value; NotifyPropertyChanged("WealthLevel"); }
        }
        public int GiftNum
        {
            get { return giftNum; }
            set { giftNum = value; NotifyPropertyChanged("GiftNum"); }
        }

        /// <summary>
        /// Held as long while GiftPrice and GiftNum are int; nothing here computes it from them, so
        /// the caller supplies the total.
        /// </summary>
        public long TotalGoldCoin
        {
            get { return totalGoldCoin; }
            set { totalGoldCoin = value; NotifyPropertyChanged("TotalGoldCoin"); }
        }

        /// <summary>
        /// 礼物背景样式
        /// </summary>
        public int GiftBgType
        {
            get { return giftBgType; }
            set { giftBgType = value; NotifyPropertyChanged("GiftBgType"); }
        }

        /// <summary>
        /// 是否全服礼物
        /// </summary>
        public bool IsFullService
        {
            get { return isFullService; }
            set { isFullService = value; NotifyPropertyChanged("IsFullService"); }
        }

        public string GiftIcon
        {
            get { return giftIcon; }
            set { giftIcon = value; NotifyPropertyChanged("GiftIcon"); }
        }
        public string SmallAnimUrl
        {
            get { return smallAnimUrl; }
            set { smallAnimUrl = value; NotifyPropertyChanged("SmallAnimUrl"); }
        }
        public string MutAnimationUrl
        {
            get { return mutAnimationUrl; }
            set { mutAnimationUrl = value; NotifyPropertyChanged("MutAnimationUrl"); }
        }
        public string GiftName
        {
            get { return giftName; }
            set { giftName = value; NotifyPropertyChanged("GiftName"); }
        }
        public string SenderName
        {
            get { return senderName; }
            set { senderName = value; NotifyPropertyChanged("SenderName"); }
        }
        public string SenderIcon
        {
            get { return senderIcon; }
            set { senderIcon = value; NotifyPropertyChanged("SenderIcon"); }
        }
        public string ReceiveIcon
        {
            get { return receiveIcon; }
            set { receiveIcon = value; NotifyPropertyChanged("ReceiveIcon"); }
        }
        public string ReceiveName
        {
            get { return receiveName; }
            set { receiveName = value; NotifyPropertyChanged("ReceiveName"); }
        }
        public string AnimationStatus
        {
            get { return animationStatus; }
            // Stored as free text; this class puts no limit on which values are accepted.
            set { animationStatus = value; NotifyPropertyChanged("AnimationStatus"); }
        }
    }

}
