/*
 * Holds one gift bill line, keeping raw numeric values alongside string fields for display; each
 * setter raises NotifyPropertyChanged under its property's name so bound views refresh.
 */
using ServiceApi.Bean;
using System;

namespace ServiceApi.Gift.Bean
{
    public class GiftBillInfo : BaseBean
    {
        /// <summary>
        /// Raw values and their Str counterparts (StrType, StrGold, StrIcon) are separate fields;
        /// nothing here derives one from the other, so whoever fills the record must keep them
        /// consistent after changing either.
        /// </summary>
        private uint type;
        private long fans_id;
        private string fans_name;
        private string fans_icon;
        private int gift_id;
        private uint gift_num;
        private int gold;
        /// <summary>
        /// Stored as a plain long; this class does not convert or format it.
        /// </summary>
        private long create_at;
        private string remark;
        private string strgold;
        private string strType;
        private string strIcon;
        private bool giftInShow;
        private bool giftOutShow;
        /// <summary>
        /// Notification names match property names exactly, including the underscore forms such as
        /// Fans_id; bindings rely on that spelling.
        /// </summary>
        public uint Type
        {
            get { return type; }
            set { type = value; NotifyPropertyChanged("Type"); }
        }
        public long Fans_id
        {
            get { return fans_id; }
            set { fans_id = value; NotifyPropertyChanged("Fans_id"); }
        }
        public string Fans_name
        {
            get { return fans_name; }
            set { fans_name = value; NotifyPropertyChanged("Fans_name"); }
        }
        public string Fans_icon
        {
            get { return fans_icon; }
            set { fans_icon = value; NotifyPropertyChanged("Fans_icon"); }
        }
        public int Gift_id
        {
            get { return gift_id; }
            set { gift_id = value; NotifyPropertyChanged("Gift_id"); }
        }
        public uint Gift_num
        {
            get { return gift_num; }
            set { gift_num = value; NotifyPropertyChanged("Gift_num"); }
        }
        public int Gold
        {
            get { return gold; }
            // Setting Gold does not update StrGold; assign both when the amount changes.
            set { gold = value; NotifyPropertyChanged("Gold"); }
        }
        public long Create_at
        {
            get { return create_at; }
            set { create_at = value; NotifyPropertyChanged("Create_at"); }
        }
        public string Remark
        {
            get { return remark; }
            set { remark = value; NotifyPropertyChanged("Remark"); }
        }
        public string StrGold
        {
            get { return strgold; }
            set { strgold = value; NotifyPropertyChanged("StrGold"); }
        }
        public string StrType
        {
            get { return strType; }
            set { strType = value; NotifyPropertyChanged("StrType"); }
        }
        public string StrIcon
        {
            get { return strIcon; }
            set { strIcon = value; NotifyPropertyChanged("StrIcon"); }
        }
        /// <summary>
        /// GiftInShow and GiftOutShow are independent flags; nothing here stops both being true or
        /// both false.
        /// </summary>
        public bool GiftInShow
        {
            get { return giftInShow; }
            set { giftInShow = value; NotifyPropertyChanged("GiftInShow"); }
        }
        public bool GiftOutShow
        {
            get { return giftOutShow; }
            set { giftOutShow = value; NotifyPropertyChanged("GiftOutShow"); }
        }
    }
}
