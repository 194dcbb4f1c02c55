/*
 * Keeps the local user's state in the current room as properties that raise a change notice, so
 * views bound to them update. Most facts are stored flags set from outside. isSelfAdmin,
 * CannotSpeak and the IsAdmin getter instead work out their answer from other values each time
 * they are read. getMyId reads the user service on every call, and IsMe and SetFollowOwner depend
 * on it. SetFollowOwner also asks the IM session for focus. Clear puts every value back to its
 * starting state, mostly through the setters, so listeners hear each reset.
 */
using LibCore;
using LibCore.Service;
using Pb;
using ServiceApi.Bean;
using ServiceApi.IM;
using ServiceApi.User;

namespace ServiceApi.Room.Session
{
    /// <summary>
    /// Role and status flags of the local user in the current room, each raising a property change
    /// for binding.
    /// </summary>
    public class MasterInfo : BaseBean
    {

        /// <summary>
        /// Holds the enum's default until first assigned; Clear sets RatGuest explicitly, and
        /// isSelfAdmin and the IsAdmin getter read it.
        /// </summary>
        private RoomAdminType adminType;
        /// <summary>
        /// -1 means not in the rank queue, matching findPlayerRankPosition.
        /// </summary>
        private int selfRankIndex = -1;
        /// <summary>
        /// -1 is both the starting value and the value Clear restores.
        /// </summary>
        private int voiceType = -1;
        private bool isOnChair;
        private bool isRoomOwner;
        private bool isBanSpeak;
        private bool isSpeakOnOff;
        private bool isDragonShowing;
        private bool isShaking;
        private bool isSecondSend;
        private bool isSilence;
        private bool isInEarMonitor;
        private bool isAssistMode;
        private bool accompanyOnoff;
        private bool giftShowing;
        private bool isAdmin;
        /// <summary>
        /// Stored on its own: nothing here recomputes it when IsRoomOwner or AdminType changes, so
        /// it only agrees with them if callers set it alongside.
        /// </summary>
        private bool isOwnerOrAdmin;
        /// <summary>
        /// Separate from the CannotSpeak method, which computes from IsBanSpeak and IsSpeakOnOff;
        /// the two can differ unless the caller keeps this flag in step.
        /// </summary>
        private bool isCannotSpeak;
        private bool isFollowOwner;

        public RoomAdminType AdminType
        {
            get => adminType;
            set
            {
                // Every assignment raises a notice, even when the value does not change. The name
                // is passed as a string literal, so renaming a property means renaming its literal
                // too.
                adminType = value;
                NotifyPropertyChanged("AdminType");
            }
        }

        public int SelfRankIndex
        {
            get => selfRankIndex;
            set
            {
                selfRankIndex = value;
                NotifyPropertyChanged("SelfRankIndex");
            }
        }

        public int VoiceType
        {
            get => voiceType;
            set
            {
                voiceType = value;
                NotifyPropertyChanged("VoiceType");
            }
        }

        public bool IsOnChair
        {
            get => isOnChair;
            set
            {
                isOnChair = value;
                NotifyPropertyChanged("IsOnChair");
            }
        }

        public bool IsRoomOwner
        {
            get => isRoomOwner;
            set
            {
                isRoomOwner = value;
                NotifyPropertyChanged("IsRoomOwner");
            }
        }

        public bool IsBanSpeak
        {
            get => isBanSpeak;
            set
            {
                isBanSpeak = value;
                NotifyPropertyChanged("IsBanSpeak");
            }
        }

        public bool IsSpeakOnOff
        {
            get => isSpeakOnOff;
            set
            {
                isSpeakOnOff = value;
                NotifyPropertyChanged("IsSpeakOnOff");
            }
        }

        public bool IsDragonShowing
        {
            get => isDragonShowing;
            set
            {
                isDragonShowing = value;
                NotifyPropertyChanged("IsDragonShowing");
            }
        }

        public bool IsShaking
        {
            get => isShaking;
            set
            {
                isShaking = value;
                NotifyPropertyChanged("IsShaking");
            }
        }

        public bool IsSecondSend
        {
            get => isSecondSend;
            set
            {
                isSecondSend = value;
                NotifyPropertyChanged("IsSecondSend");
            }
        }

        public bool IsSilence
        {
            get => isSilence;
            set
            {
                isSilence = value;
                NotifyPropertyChanged("IsSilence");
            }
        }

        public bool IsInEarMonitor
        {
            get => isInEarMonitor;
            set
            {
                isInEarMonitor = value;
                NotifyPropertyChanged("IsInEarMonitor");
            }
        }

        public bool IsAssistMode
        {
            get => isAssistMode;
            set
            {
                isAssistMode = value;
                NotifyPropertyChanged("IsAssistMode");
            }
        }

        public bool AccompanyOnoff
        {
            get => accompanyOnoff;
            set
            {
                accompanyOnoff = value;
                NotifyPropertyChanged("AccompanyOnoff");
            }
        }

        public bool GiftShowing
        {
            get => giftShowing;
            set
            {
                giftShowing = value;
                NotifyPropertyChanged("GiftShowing");
            }
        }

        public bool IsAdmin
        {
            // The getter is derived from AdminType and ignores the stored field; setting IsAdmin
            // only raises a notification.
            get => isSelfAdmin();
            set
            {
                isAdmin = value;
                NotifyPropertyChanged("IsAdmin");
            }
        }

        public bool IsOwnerOrAdmin
        {
            get => isOwnerOrAdmin; set
            {
                isOwnerOrAdmin = value;
                NotifyPropertyChanged("IsOwnerOrAdmin");
            }
        }

        public bool IsCannotSpeak
        {
            get => isCannotSpeak; set
            {
                isCannotSpeak = value;
                NotifyPropertyChanged("IsCannotSpeak");
            }
        }

        public bool IsFollowOwner
        {
            get => isFollowOwner; set
            {
                isFollowOwner = value;
                NotifyPropertyChanged("IsFollowOwner");
            }
        }

        /// <summary>
        /// Goes through the properties, not the fields, so each of the three flags sends its own
        /// change notice.
        /// </summary>
        public void ReSetDragonStatus()
        {
            IsDragonShowing = false;
            IsShaking = false;
            IsSecondSend = false;
        }

        public long getMyId()
        {
            // Not cached: each call asks the user service again, so the id always follows the
            // current master profile.
            return SC.Get<IUserService>().getUserSession().GetMasterProfile().Id;
        }

        public bool isSelfAdmin()
        {
            // Admin means B or System; A does not count, unlike in the list ordering.
            return AdminType == RoomAdminType.RatAdmin || AdminType == RoomAdminType.RatSuperAdmin;
        }

        public bool CannotSpeak()
        {
            // The user cannot speak while banned, or while speaking is switched off.
            return IsBanSpeak || (!IsSpeakOnOff);
        }

        public bool IsMe(long playerId)
        {
            // Fetches the user's own id afresh on every comparison; in a loop this means one
            // service lookup per call.
            return getMyId() == playerId;
        }

        /// <summary>
        /// The room id is compared as a player id: the owner's own room counts as followed without
        /// checking focus.
        /// </summary>
        public void SetFollowOwner(long roomId)
        {
            if (IsMe(roomId))
            {
                IsFollowOwner = true;
                return;
            }
            // The IM answer overwrites any earlier value, so a room that is no longer focused sets
            // the flag back to false.
            IsFollowOwner = SC.Get<IIMService>().getIMSession().isFocus(roomId);
        }

        public void Clear()
        {
            // Reset first, so the IsAdmin getter already reads false afterwards: RatGuest is
            // neither RatAdmin nor RatSuperAdmin, and isSelfAdmin fails.
            AdminType = RoomAdminType.RatGuest;
            // Back to -1, the same "not in the queue" marker the field starts with.
            SelfRankIndex = -1;
            VoiceType = -1;

            IsOnChair = false;
            IsRoomOwner = false;
            IsBanSpeak = false;
            IsSpeakOnOff = false;
            IsDragonShowing = false;
            IsShaking = false;
            IsSecondSend = false;
            IsSilence = false;
            IsInEarMonitor = false;
            GiftShowing = false;
            // Only raises the notice; the value read back comes from AdminType, which was reset
            // above.
            IsAdmin = false;
            IsOwnerOrAdmin = false;
            IsCannotSpeak = false;
            IsFollowOwner = false;
            // Sets the field directly, so no AccompanyOnoff notification is raised; IsAssistMode
            // is left unchanged.
            accompanyOnoff = false;
        }
    }
}
