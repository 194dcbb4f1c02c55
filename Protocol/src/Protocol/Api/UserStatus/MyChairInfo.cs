/*
 * Room servant call MyChairInfo, pairing a MyChairInfoReq with its MyChairInfoRes response.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class MyChairInfo : Room<MyChairInfoReq, MyChairInfoRes>
    {
        public MyChairInfo(MyChairInfoReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "MyChairInfo";
        }
    }
}
