using ServiceApi.Bean;

namespace ServiceApi.IM.bean
{
    /// <summary>
    /// Unread counts shown on the IM entry: conversation messages and system messages.
    /// </summary>
    public class UnKnowMsgBean : BaseBean
    {
        private int convUnRead, sysmessageUnRead;

        public int ConvUnRead { get => convUnRead; set { convUnRead = value; NotifyPropertyChanged("ConvUnRead"); } }
        public int SysmessageUnRead { get => sysmessageUnRead; set { sysmessageUnRead = value; NotifyPropertyChanged("SysmessageUnRead"); } }
    }
}
