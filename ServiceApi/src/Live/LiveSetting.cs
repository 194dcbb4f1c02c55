/*
 * Bindable holder for one live setting flag. Its setter is internal, so only this assembly can
 * change it, and each change raises a notification.
 */
using ServiceApi.Bean;

namespace ServiceApi.Live
{
    public class LiveSetting : BaseBean
    {
        private bool isOpenANS;

        public bool IsOpenANS
        {
            get { return this.isOpenANS; }
            internal set {
                this.isOpenANS = value;
                this.NotifyPropertyChanged("IsOpenANS");
            }
        }

    }
}
