/*
 * Bindable header data for the radio friend view: a tip string and two int gold amounts, base and
 * added. Each setter stores the value and then raises NotifyPropertyChanged with the property's
 * name. No total is computed here.
 */
using ServiceApi.Bean;
using Stylet;
using System;

namespace ServiceApi.Hall.bean
{
    public class RadioFriendHeadData : BaseBean
    {
        private String headtip;

        public String HeadTip
        {
            get { return headtip; }
            set
            {
                headtip = value;
                NotifyPropertyChanged("HeadTip");
            }
        }
        private int base_gold;

        public int Base_Gold
        {
            get { return base_gold; }
            set
            {
                base_gold = value;
                NotifyPropertyChanged("Base_Gold");
            }
        }
        private int add_gold;

        public int Add_Gold
        {
            get { return add_gold; }
            set
            {
                add_gold = value;
                NotifyPropertyChanged("Add_Gold");
            }
        }
    }
}
