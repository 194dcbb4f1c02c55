/*
 * Models the egg-cracking configuration. EggConfigBean holds a list of EggBean entries, and each
 * EggBean exposes its public fields through lowercase properties that raise change notifications.
 * The icon and path getters put a packed application resource base in front of the stored name.
 */
using ServiceApi.Bean;
using System.Collections.Generic;

namespace ServiceApi.Room.Bean
{
    /// <summary>
    ///  砸蛋
    /// </summary>
    public class EggConfigBean : BaseBean
    {
        private List<EggBean> eggs;
        /// <summary>
        /// Only replacing the list raises a notification; adding items to it or removing items
        /// raises none.
        /// </summary>
        public List<EggBean> egg
        {
            get
            {
                return eggs;
            }

            set
            {
                eggs = value;
                NotifyPropertyChanged("egg");
            }
        }
    }

    public class EggBean : BaseBean
    {
        //图片地址
        private const string _BasePath = "pack://application:,,,/Resources/CrackEgg/";
        /// <summary>
        /// Writing these public fields directly skips the notification that the matching lowercase
        /// property raises.
        /// </summary>
        public int EggStatus;
        public int Len;
        public int Speed;
        public string Icon;
        public string Path;
        
        public int egg_status
        {
            get
            {
                return this.EggStatus;
            }

            set
            {
                this.EggStatus = value;
                NotifyPropertyChanged("egg_status");
            }
        }
        public int len
        {
            get
            {
                return this.Len;
            }

            set
            {
                this.Len = value;
                NotifyPropertyChanged("len");
            }
        }
        public int speed
        {
            get
            {
                return this.Speed;
            }

            set
            {
                this.Speed = value;
                NotifyPropertyChanged("speed");
            }
        }

        public string icon
        {
            get
            {
                return _BasePath + this.Icon;
            }

            set
            {
                this.Icon = value;
                NotifyPropertyChanged("icon");
            }
        }
        public string path
        {
            get
            {
                return _BasePath + this.Path;
            }

            set
            {
                this.Path = value;
                NotifyPropertyChanged("path");
            }
        }

    }
}
