/*
 * Base for beans that report property changes through INotifyPropertyChanged.
 */
using System.ComponentModel;

namespace ServiceApi.Bean
{
    public class BaseBean:INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public void NotifyPropertyChanged(string propertyName)
        {
            // No-op when there are no subscribers.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
