/*
 * Declares the billing request classes. Each one binds a request type to a response type and
 * returns the remote function name from GetFuncName. BillOrder, BillOrderOper, BillOrderList and
 * GetBillConf inherit from Protocol.Api.UserStatus.Gift. The others inherit from UserFunction,
 * which targets the "user.UserExtObj" servant and uses AppFunction's command ID and headers.
 * OrderCallBack also supplies its own request body bytes.
 */
using Pb;
using Protocol.Api.UserStatus;
using Protocol.Api.User;

namespace Protocol.Api
{
    /// <summary>
    /// BillOrder pairs BillOrderReq with BillDetailRes rather than a matching BillOrderRes type.
    /// </summary>
    public class BillOrder : Protocol.Api.UserStatus.Gift<BillOrderReq, BillDetailRes>
    {
        public BillOrder(BillOrderReq req) : base(req)
        {

        }

        protected override string GetFuncName()
        {
            return "BillOrder";
        }
    }

    public class BillOrderOper : Protocol.Api.UserStatus.Gift<BillOrderOperReq, BillOrderOperRes>
    {
        public BillOrderOper(BillOrderOperReq req) : base(req)
        {

        }

        protected override string GetFuncName()
        {
            return "BillOrderOper";
        }
    }

    public class BillOrderList : Protocol.Api.UserStatus.Gift<BillOrderListReq, BillOrderListRes>
    {
        public BillOrderList(BillOrderListReq req) : base(req)
        {

        }
        protected override string GetFuncName()
        {
            return "BillOrderList";
        }
    }

    /// <summary>
    /// The request type is BillConfReq, but the string returned here, "GetBillConf", is what names
    /// the remote call.
    /// </summary>
    public class GetBillConf : Protocol.Api.UserStatus.Gift<BillConfReq, BillConfRes>
		{
			public GetBillConf(BillConfReq req) : base(req)
			{

			}

			protected override string GetFuncName()
			{
				return "GetBillConf";
			}
		}
}


namespace Protocol.Api
{
    public class BillOrderSet : Protocol.Api.User.UserFunction<BillOrderSetReq, BillOrderSetRes>
    {
        public BillOrderSet(BillOrderSetReq req) : base(req)
        {

        }

        protected override string GetFuncName()
        {
            return "BillOrderSet";
        }
    }

    public class GetBillPlayer : Protocol.Api.User.UserFunction<GetBillPlayerReq, GetBillPlayerRes>
    {
        public GetBillPlayer(GetBillPlayerReq req) : base(req)
        {

        }

        protected override string GetFuncName()
        {
            return "GetBillPlayer";
        }
    }

    public class BillOrderStatusSet : Protocol.Api.User.UserFunction<BillOrderStatusSetReq, BillOrderStatusSetRes>
    {
        public BillOrderStatusSet(BillOrderStatusSetReq req) : base(req)
        {

        }

        protected override string GetFuncName()
        {
            return "BillOrderStatusSet";
        }
    }

    public class OrderCallBack : Protocol.Api.User.UserFunction<NullReq, NullRes>
    {
        /// <summary>
        /// Keeps the caller's array reference, so any change to that array before sending also
        /// changes the body.
        /// </summary>
        byte[] callback_data;
        public OrderCallBack(NullReq req, byte[] data) : base(req)
        {
            callback_data = data;
        }

        protected override string GetFuncName()
        {
            return "OrderCallBack";
        }

        /// <summary>
        /// Returns the constructor's byte array as the body in place of anything derived from the
        /// NullReq given to the base; null data yields a null body.
        /// </summary>
        public override byte[] GetRequestBody()
        {
            return callback_data;
        }

    }
}
