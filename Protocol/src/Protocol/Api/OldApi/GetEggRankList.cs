/*
 * Requests an egg rank list by proto id plus a type parameter, with the reply typed as the
 * EggRankList protobuf message.
 */
using System;
using LibCore.Network;
using Pb;

namespace Protocol.Api.OldApi
{
    public class GetEggRankListReq
    {
        public static int TYPE_TODAY = 0;
        public static int TYPE_YESTERDAY = 1;

        public int Type { get; set; }
    }

    public class GetEggRankList : OldApiFunction<GetEggRankListReq, EggRankList>
    {
        public GetEggRankList(GetEggRankListReq request) :
            base(request)
        {
        }

        protected override string GetProtoId()
        {
            return "100230";
        }

        protected override string GetQueryString()
        {
            // Type is written as its decimal value, so TYPE_YESTERDAY yields type=1.
            return "type=" + this.request.Type;
        }
    }
}
