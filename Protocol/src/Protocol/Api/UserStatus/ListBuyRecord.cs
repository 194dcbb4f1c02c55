/*
 * Store servant call ListBuyRecord, which takes a ListBuyRecordReq and returns a ListBuyRecordRes.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class ListBuyRecord : Store<ListBuyRecordReq, ListBuyRecordRes>
    {
        public ListBuyRecord(ListBuyRecordReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "ListBuyRecord";
        }
    }
}
