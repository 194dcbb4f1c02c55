using System;
using DrateZo.Pages.BaseModule.Widget.CustomToast;
using DrateZo.Utils;
using LibCore.Service;
using Pb;
using ServiceApi.Bill;
using ServiceApi.Bill.bean;

namespace DrateZo.Pages.BillModule
{
    /// <summary>
    /// The order record window: the orders of one side (placed or taken) in a time range, with
    /// the totals the server counts.
    /// </summary>
    public class BillRecordViewModel : CommonFenlemexViewModel
    {
        public BillHistory History { get; private set; }

        private BillHistoryTime _TimeType = BillHistoryTime.BhtAll;
        /// <summary>
        /// Choosing another range reloads the list.
        /// </summary>
        public BillHistoryTime TimeType
        {
            get { return _TimeType; }
            set
            {
                if (_TimeType == value) return;
                _TimeType = value;
                OnPropertyChanged(nameof(TimeType));
                LoadRecords();
            }
        }

        private AsyncObservableCollection<BillMsgBean> _RecordList = new AsyncObservableCollection<BillMsgBean>();
        public AsyncObservableCollection<BillMsgBean> RecordList
        {
            get { return _RecordList; }
            private set
            {
                if (Equals(_RecordList, value)) return;
                _RecordList = value;
                OnPropertyChanged(nameof(RecordList));
            }
        }

        private BillRecordMsg _Record;
        /// <summary>
        /// The last answer: its CountNum, CountTick and ProcessingNum are the totals shown.
        /// </summary>
        public BillRecordMsg Record
        {
            get { return _Record; }
            private set
            {
                if (Equals(_Record, value)) return;
                _Record = value;
                OnPropertyChanged(nameof(Record));
            }
        }

        public void setListData(BillHistory type)
        {
            History = type;
            LoadRecords();
        }

        /// <summary>
        /// A failed request keeps the list shown and says so.
        /// </summary>
        private async void LoadRecords()
        {
            BillRecordMsg record = await SC.Get<IBillOrderService>().GetBillRecordList(History, TimeType);
            if (record == null)
            {
                MzToastViewModel.Show("订单记录获取失败");
                return;
            }
            Record = record;
            RecordList = record.List;
        }

        public void CloseWindow()
        {
            RequestClose();
        }
    }
}
