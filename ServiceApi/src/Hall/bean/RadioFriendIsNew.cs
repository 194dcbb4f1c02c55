/*
 * Bindable flags and text for the radio friend view: whether the entry is new, the message to
 * send, and two visibility switches that start false. Each setter stores the value and then raises
 * NotifyPropertyChanged with the matching name.
 */
using ServiceApi.Bean;
using Stylet;

namespace ServiceApi.Hall.bean
{
    public class RadioFriendIsNew:BaseBean
    {
        bool isNew;

        public bool IsNew
        {
            get { return isNew; }
            set { isNew = value;
            NotifyPropertyChanged("IsNew");
            }
        }
        string sendMsg;

        public string SendMsg
        {
            get { return sendMsg; }
            set { sendMsg = value;
            NotifyPropertyChanged("SendMsg");
            }
        }

        bool giftDayShow = false;

        public bool GiftDayShow
        {
            get { return giftDayShow; }
            set { giftDayShow = value;
            NotifyPropertyChanged("GiftDayShow");
            }
        }
        bool giftGoldShow = false;

        public bool GiftGoldShow
        {
            get { return giftGoldShow; }
            set { giftGoldShow = value;
            NotifyPropertyChanged("GiftGoldShow");
            }
        }
    }
}
