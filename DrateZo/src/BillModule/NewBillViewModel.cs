using System;
using System.Windows.Threading;
using DrateZo.Pages.BaseModule.Utils;
using DrateZo.Pages.BaseModule.Widget.CustomToast;
using DrateZo.Utils;
using LibCore.Network;
using LibCore.Service;
using Pb;
using ServiceApi.Bill;
using ServiceApi.Bill.bean;

namespace DrateZo.Pages.BillModule
{
    /// <summary>
    /// The new-order window: the order message with its two buttons and a countdown to m_EndTime
    /// (seconds since 1970); the window closes when the countdown runs out or a button has done
    /// its work.
    /// </summary>
    public class NewBillViewModel : CommonFenlemexViewModel
    {
        private DispatcherTimer _timer;

        private OrderMsgBean _Data;
        public OrderMsgBean Data
        {
            get { return _Data; }
            private set
            {
                if (Equals(_Data, value)) return;
                _Data = value;
                OnPropertyChanged(nameof(Data));
            }
        }

        /// <summary>
        /// End of the answer time; 0 means no countdown.
        /// </summary>
        public long m_EndTime { get; set; }

        private string _CountDown;
        public string CountDown
        {
            get { return _CountDown; }
            private set
            {
                if (String.Equals(_CountDown, value, StringComparison.Ordinal)) return;
                _CountDown = value;
                OnPropertyChanged(nameof(CountDown));
            }
        }

        public void setData(OrderMsgBean data)
        {
            Data = data;
        }

        protected override void OnViewLoaded()
        {
            base.OnViewLoaded();
            if (m_EndTime <= 0) return;
            _timer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(1) };
            _timer.Tick += OnTick;
            _timer.Start();
            OnTick(null, EventArgs.Empty);
        }

        private void OnTick(object sender, EventArgs e)
        {
            long left = m_EndTime - DateTimeOffset.Now.ToUnixTimeSeconds();
            if (left <= 0)
            {
                RequestClose();
                return;
            }
            CountDown = left + "s";
        }

        protected override void OnClose()
        {
            if (_timer != null)
            {
                _timer.Stop();
                _timer.Tick -= OnTick;
                _timer = null;
            }
            base.OnClose();
        }

        public void onBtn1()
        {
            OnButton(Data?.Button1);
        }

        public void onBtn2()
        {
            OnButton(Data?.Button2);
        }

        /// <summary>
        /// Same rules as the IM page's order buttons: BmtBack sends the button's CallbackData,
        /// BmtRouter routes RouterUrl; an error keeps the window open.
        /// </summary>
        private async void OnButton(OrderButtonMsg button)
        {
            if (button == null) return;
            if (button.ButtonType == OrderButtonType.OrderButtionNormal)
            {
                NetworkError error = await SC.Get<IBillOrderService>().SendBtnMsg(button.CallbackData);
                if (error != null)
                {
                    MzToastViewModel.Show(error.ErrorMsg);
                    return;
                }
            }
            else if (button.ButtonType == OrderButtonType.OrderButtionRouter)
            {
                RoutingPro.onRouting(button.RouterUrl);
            }
            RequestClose();
        }
    }
}
