/*
 * Store servant call ExchangeRecord, taking an ExchangeRecordReq and returning an
 * ExchangeRecordRes from the server.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class ExchangeRecord : Store<ExchangeRecordReq, ExchangeRecordRes>
    {

        public ExchangeRecord(ExchangeRecordReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "ExchangeRecord";
        }
    }
}
