/*
 * Turns server order data into bindable beans for the order list and the new-order window.
 * BillMsgBean.setData copies a Pb.BillOrder field by field, rewrites the player icon through
 * PathData.getHeadImgUrl, and builds up to two OrderButtonMsg objects through ButtonAt, which
 * calls OrderButtonMsg.SetData on each. Out_time is then taken from the second button. Only the
 * status, the three tip texts and the buttons raise change notices, so calling setData again on a
 * bean a view already shows updates just those parts on screen.
 */
using System.Linq;
using Pb;
using ServiceApi.Bean;
using ServiceApi.Utils;

namespace ServiceApi.Bill.bean
{
    /// <summary>
    /// One order in the hall order list (from a Pb.BillOrder); setData refreshes it in place.
    /// </summary>
    public class BillMsgBean : BaseBean
    {
        /// <summary>
        /// Backing fields for the only properties that call NotifyPropertyChanged; the
        /// auto-properties below raise no change notice when setData overwrites them.
        /// </summary>
        private BillOrder_Status status;
        private string statusTips, noticeTips, roleTips;
        private OrderButtonMsg button1, button2;

        public string ID { get; set; }
        public long Player_id { get; set; }
        public string Player_name { get; set; }
        public string Player_icon { get; set; }
        public BillSkillConf SkillInfo { get; set; }
        public int Num { get; set; }
        public long Order_time { get; set; }
        /// <summary>End of the answer countdown (the second button's end time).</summary>
        public long Out_time { get; set; }
        public BillOrder_Status Status { get => status; set { status = value; NotifyPropertyChanged("Status"); } }
        public string StatusTips { get => statusTips; set { statusTips = value; NotifyPropertyChanged("StatusTips"); } }
        public string NoticeTips { get => noticeTips; set { noticeTips = value; NotifyPropertyChanged("NoticeTips"); } }
        /// <summary>The other side's role as the server words it, e.g. "下单人：".</summary>
        public string RoleTips { get => roleTips; set { roleTips = value; NotifyPropertyChanged("RoleTips"); } }
        public OrderButtonMsg Button1 { get => button1; set { button1 = value; NotifyPropertyChanged("Button1"); } }
        public OrderButtonMsg Button2 { get => button2; set { button2 = value; NotifyPropertyChanged("Button2"); } }

        public void setData(BillOrder order)
        {
            ID = order.Id;
            Player_id = order.PlayerId;
            Player_name = order.PlayerName;
            Player_icon = PathData.getHeadImgUrl(order.PlayerIcon, 4);
            SkillInfo = order.SkillInfo;
            Num = order.Num;
            Order_time = order.OrderTime;
            Status = order.Status;
            StatusTips = order.StatusTips;
            NoticeTips = order.NoticeTips;
            RoleTips = order.RoleTips;
            // Buttons past the second are ignored, and with a single button Button2 ends up null.
            Button1 = ButtonAt(order, 0);
            Button2 = ButtonAt(order, 1);
            // Must run after Button2 is set: a second button with EndTime 5000 gives Out_time
            // 5000, and no second button gives 0.
            Out_time = Button2 == null ? 0 : Button2.EndTime;
        }

        private static OrderButtonMsg ButtonAt(BillOrder order, int index)
        {
            // The guard keeps ElementAt in range: with one button, index 1 meets Count 1 and gives
            // null.
            if (order.Buttons.Count <= index)
            {
                return null;
            }
            var button = new OrderButtonMsg();
            button.SetData(order.Buttons.ElementAt(index));
            return button;
        }
    }

    /// <summary>
    /// A button of an order or order message (Pb.OrderButton).
    /// </summary>
    public class OrderButtonMsg : BaseBean
    {
        private string btnFontColor;

        public string Text { get; set; }
        public OrderButtonType ButtonType { get; set; }
        /// <summary>Bytes sent back to the server when the button is pressed.</summary>
        public byte[] CallbackData { get; set; }
        public string RouterUrl { get; set; }
        public bool IsPressed { get; set; }
        public long EndTime { get; set; }
        /// <summary>
        /// BtnFontColor is the only property here that notifies, and SetData never sets it, so it
        /// keeps whatever value it had before the call.
        /// </summary>
        public string BtnFontColor { get => btnFontColor; set { btnFontColor = value; NotifyPropertyChanged("BtnFontColor"); } }

        public void SetData(OrderButton button)
        {
            Text = button.Text;
            ButtonType = button.Type;
            // The protobuf ByteString becomes a plain byte array, which is what gets sent back
            // when the button is pressed.
            CallbackData = button.CallbackData.ToByteArray();
            RouterUrl = button.RouterUrl;
            IsPressed = button.IsPressed;
            EndTime = button.EndTime;
        }
    }

    /// <summary>
    /// An order message for the new-order window (published on the event bus).
    /// </summary>
    public class OrderMsgBean : BaseBean
    {
        /// <summary>
        /// Nothing in OrderMsgBean raises a change notice, so it should be fully filled before it
        /// is bound or published.
        /// </summary>
        public string Title { get; set; }
        public string Msg { get; set; }
        public bool IsPopup { get; set; }
        public BillMsgBean Billdata { get; set; }
        public OrderButtonMsg Button1 { get; set; }
        public OrderButtonMsg Button2 { get; set; }
    }
}
