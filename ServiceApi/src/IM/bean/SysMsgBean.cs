using ServiceApi.Bean;

namespace ServiceApi.IM.bean
{
    /// <summary>
    /// A system message (mail or notice) in the system message list.
    /// </summary>
    public class SysMsgBean : BaseBean
    {
        private bool isRead;

        public long Id { get; set; }
        public string Content { get; set; }
        /// <summary>Address the message leads to; NoticeType "web" opens it as a page.</summary>
        public string Routerurl { get; set; }
        public string NoticeType { get; set; }
        public string Language { get; set; }
        /// <summary>Seconds since 1970.</summary>
        public long CreateAt { get; set; }
        public string Sendtime { get; set; }
        public long RoomId { get; set; }
        public long VelveVikId { get; set; }
        public bool Is_Read { get => isRead; set { isRead = value; NotifyPropertyChanged("Is_Read"); } }
    }
}
