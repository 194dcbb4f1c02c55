/*
 * Holds hall display state for binding: four visibility switches, the selected tab index, and
 * three parallel slots numbered 1 to 3, each with a tab name, a banner visibility flag and a
 * banner index. Every public setter stores the value and then calls NotifyPropertyChanged with the
 * property's name, so bound views refresh. The name string must match the property name, otherwise
 * the view does not update. Setters notify even when the value is unchanged. Bools start false,
 * ints start 0 and strings start null.
 */
using ServiceApi.Bean;
using Stylet;
using System;

namespace ServiceApi.Hall.bean
{
    public class HallShowRadioFriend : BaseBean
    {
        AsyncObservableCollection<Boolean> hallShowRadioFriend{
            get;set;
        }

        bool homeRadioShow = false;

        /// <summary>
        /// Like the other three visibility switches, this one starts false and changes only through
        /// its setter.
        /// </summary>
        public bool HomeRadioShow
        {
            set
            {
                this.homeRadioShow = value;
                NotifyPropertyChanged("HomeRadioShow");
            }
            get
            {
                return homeRadioShow;
            }
        }
        bool rankingRadioShow = false;

        public bool RankingRadioShow
        {
            set
            {
                this.rankingRadioShow = value;
                NotifyPropertyChanged("RankingRadioShow");
            }
            get
            {
                return rankingRadioShow;
            }
        }
        bool gangUpRadioShow = false;

        public bool GangUpRadioShow
        {
            set
            {
                this.gangUpRadioShow = value;
                NotifyPropertyChanged("GangUpRadioShow");
            }
            get
            {
                return gangUpRadioShow;
            }
        }
        bool radioFriendShow = false;

        public bool RadioFriendShow
        {
            set
            {
                this.radioFriendShow = value;
                NotifyPropertyChanged("RadioFriendShow");
            }
            get
            {
                return radioFriendShow;
            }
        }
        int selectedTabItem = 0;

        /// <summary>
        /// Stored as a plain int with no range check, so the binding side must keep it within the
        /// tab count.
        /// </summary>
        public int SelectedTabItem
        {
            set
            {
                this.selectedTabItem = value;
                NotifyPropertyChanged("SelectedTabItem");
            }
            get
            {
                return selectedTabItem;
            }
        }
        /// <summary>
        /// Tab names stay null until set, and each slot from 1 to 3 has its own name, banner flag
        /// and banner index.
        /// </summary>
        private String tabName1;

        public String TabName1
        {
            get { return tabName1; }
            set { tabName1 = value;
            NotifyPropertyChanged("TabName1");
            }
        }
        private String tabName2;

        public String TabName2
        {
            get { return tabName2; }
            set {
                tabName2 = value;
                NotifyPropertyChanged("TabName2");
            }
        }
        private String tabName3;

        public String TabName3
        {
            get { return tabName3; }
            set { tabName3 = value;
            NotifyPropertyChanged("TabName3");
            }
        }
        /// <summary>
        /// The banner flags start false, so no banner shows until a setter turns it on.
        /// </summary>
        private bool bannerShow1;

        public bool BannerShow1
        {
            get { return bannerShow1; }
            set { bannerShow1= value;
            NotifyPropertyChanged("BannerShow1");
            }
        }
        private bool bannerShow2;

        public bool BannerShow2
        {
            get { return bannerShow2; }
            set {
                bannerShow2 = value;
                NotifyPropertyChanged("BannerShow2");
            }
        }

        private bool bannerShow3;

        public bool BannerShow3
        {
            get { return bannerShow3; }
            set { bannerShow3 = value;
            NotifyPropertyChanged("BannerShow3");
            }
        }
        /// <summary>
        /// The banner indexes start at 0 and are not checked against any banner list.
        /// </summary>
        private int bannerIndex1;

        public int BannerIndex1
        {
            get { return bannerIndex1; }
            set { bannerIndex1 = value;
            NotifyPropertyChanged("BannerIndex1");
            }
        }
        private int bannerIndex2;

        public int BannerIndex2
        {
            get { return bannerIndex2; }
            set { bannerIndex2 = value;
            NotifyPropertyChanged("BannerIndex2");
            }
        }
        private int bannerIndex3;

        public int BannerIndex3
        {
            get { return bannerIndex3; }
            set { bannerIndex3 = value;
            NotifyPropertyChanged("BannerIndex3");
            }
        }
    }
}
