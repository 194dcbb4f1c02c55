/*
 * Holds one possible gift recipient for a selection list: id, display name, icon and a checked
 * flag. Each setter stores the value and then raises a change notification with the property's
 * name. IsSelected is set on each instance separately, so any rule about how many recipients may
 * be chosen is kept by whoever updates the list.
 */
using ServiceApi.Bean;

namespace ServiceApi.Room.Bean
{
    public class GiftReceiver : BaseBean
    {
        private long playerId;
        private string playerName;
        private string icon;
        private bool isSelected;

        public long PlayerId
        {
            get
            {
                return playerId;
            }

            set
            {
                this.playerId = value;
                NotifyPropertyChanged("PlayerId");
            }
        }
        public string PlayerName
        {
            get
            {
                return playerName;
            }

            set
            {
                this.playerName = value;
                NotifyPropertyChanged("PlayerName");
            }
        }
        public string Icon
        {
            get
            {
                return icon;
            }

            set
            {
                this.icon = value;
                NotifyPropertyChanged("Icon");
            }
        }
        public bool IsSelected
        {
            get
            {
                return isSelected;
            }

            set
            {
                this.isSelected = value;
                NotifyPropertyChanged("IsSelected");
            }
        }
    }
}
