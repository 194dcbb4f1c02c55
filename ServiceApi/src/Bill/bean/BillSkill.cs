using System.Windows;
using LibCore.Service;
using Pb;
using ServiceApi.Bean;
using ServiceApi.Gift;

namespace ServiceApi.Bill.bean
{
    /// <summary>
    /// One skill on a companion's card, with the colours of its checked and unchecked look and the
    /// price of the gift an order of it costs.
    /// </summary>
    public class BillSkill : BaseBean
    {
        private string textColor, borderColor;
        private bool showCKicon;
        private Visibility isOne;

        public int ID { get; set; }
        public string Name { get; set; }
        public int Gift_id { get; set; }
        public int Gift_num { get; set; }
        public int Max_num { get; set; }
        public string Unit_name { get; set; }
        /// <summary>Price of one gift Gift_id (0 while the gift is unknown).</summary>
        public int Giftprice { get; set; }
        /// <summary>The same price, under the name the order form reads first.</summary>
        public int Price => Giftprice;
        public string Text_uncheck_color { get; set; }
        public string Text_checked_color { get; set; }
        public string Border_uncheck_color { get; set; }
        public string Border_checked_color { get; set; }
        public string Text_color { get => textColor; set { textColor = value; NotifyPropertyChanged("Text_color"); } }
        public string Border_color { get => borderColor; set { borderColor = value; NotifyPropertyChanged("Border_color"); } }
        public bool ShowCKicon { get => showCKicon; set { showCKicon = value; NotifyPropertyChanged("ShowCKicon"); } }
        /// <summary>Separator before the skill: collapsed for the first one.</summary>
        public Visibility IsOne { get => isOne; set { isOne = value; NotifyPropertyChanged("IsOne"); } }

        /// <summary>
        /// Takes the skill's config; the skill starts unchecked. A null config leaves it empty.
        /// </summary>
        public void setData(BillSkillConf conf)
        {
            if (conf == null)
            {
                return;
            }
            ID = conf.Id;
            Name = conf.Name;
            Gift_id = conf.GiftId;
            Gift_num = conf.GiftNum;
            Max_num = conf.MaxNum;
            Unit_name = conf.UnitName;
            Text_uncheck_color = conf.TextUncheckColor;
            Text_checked_color = conf.TextCheckedColor;
            Border_uncheck_color = conf.BorderUncheckColor;
            Border_checked_color = conf.BorderCheckedColor;
            Text_color = Text_uncheck_color;
            Border_color = Border_uncheck_color;
            ShowCKicon = false;
            var gift = SC.Get<IGiftService>()?.GetGiftSession()?.GetGiftInfo()?.GetGift(conf.GiftId);
            Giftprice = gift == null ? 0 : gift.getPrice();
        }
    }

    /// <summary>
    /// The part of a companion's card that is under review (BillPlayerCheck).
    /// </summary>
    public class BillPlayerCheckInfo : BaseBean
    {
        public BillPlayerCheckStatus Status { get; set; }
        public string Signature { get; set; }
        public AsyncObservableCollection<string> Pics { get; set; } = new AsyncObservableCollection<string>();
        public string Voice { get; set; }
        public int Voice_sec { get; set; }

        public void setData(BillPlayerCheck check)
        {
            Status = check.Status;
            Signature = check.Signature;
            Pics = new AsyncObservableCollection<string>(check.Pics);
            Voice = check.Voice;
            Voice_sec = check.VoiceSec;
        }
    }

    /// <summary>
    /// The order history page the server returned (BillOrderListRes).
    /// </summary>
    public class BillRecordMsg
    {
        public AsyncObservableCollection<BillMsgBean> List { get; } = new AsyncObservableCollection<BillMsgBean>();
        public int CountNum { get; set; }
        public int CountTick { get; set; }
        public int ProcessingNum { get; set; }

        public void SetData(BillOrderListRes res)
        {
            List.Clear();
            foreach (var order in res.List)
            {
                var bean = new BillMsgBean();
                bean.setData(order);
                List.Add(bean);
            }
            CountNum = res.CountNum;
            CountTick = res.CountTick;
            ProcessingNum = res.ProcessingNum;
        }
    }
}
