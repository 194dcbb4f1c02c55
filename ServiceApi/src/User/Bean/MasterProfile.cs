using Pb;

namespace ServiceApi.User.Bean
{
    /// <summary>
    /// The logged-in user's own profile: the UserBean fields plus money and phone binding. The
    /// session keeps one instance and clears it in place on logout.
    /// </summary>
    public class MasterProfile : UserBean
    {
        private long gold;
        private int silver, ticket, charge;
        private string phoneNum;
        private BindPhoneInfo bindPhoneInfo;

        public long Gold { get => gold; set { gold = value; NotifyPropertyChanged("Gold"); } }
        public int Silver { get => silver; set { silver = value; NotifyPropertyChanged("Silver"); } }
        public int Ticket { get => ticket; set { ticket = value; NotifyPropertyChanged("Ticket"); } }
        public int Charge { get => charge; set { charge = value; NotifyPropertyChanged("Charge"); } }
        /// <summary>Phone number of a phone login; the key of its saved account.</summary>
        public string PhoneNum { get => phoneNum; set { phoneNum = value; NotifyPropertyChanged("PhoneNum"); } }
        public BindPhoneInfo BindPhoneInfo { get => bindPhoneInfo; set { bindPhoneInfo = value; NotifyPropertyChanged("BindPhoneInfo"); } }

        /// <summary>
        /// Sets every settable property back to its default, raising its change notice.
        /// </summary>
        public void Clear()
        {
            foreach (var property in GetType().GetProperties())
            {
                if (property.CanWrite && property.GetIndexParameters().Length == 0)
                {
                    var type = property.PropertyType;
                    property.SetValue(this, type.IsValueType ? System.Activator.CreateInstance(type) : null);
                }
            }
        }
    }
}
