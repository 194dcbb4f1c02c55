/*
 * Submits a report. The ReportReq protobuf message is serialized as the octet-stream body of a
 * path with no query, and the JSON reply code is one of CODE_SUCCESS, CODE_TOO_OFTEN or
 * CODE_DUPLICATE.
 */
using LibCore.Network;
using Pb;
using Google.Protobuf;

namespace Protocol.Api.OldApi
{
    public class ReportRes
    {
        public static int CODE_SUCCESS = 0;
        public static int CODE_TOO_OFTEN = 1;
        public static int CODE_DUPLICATE = 2;

        //返回码
        [Newtonsoft.Json.JsonProperty(PropertyName = "code")]
        public int Code { get; set; }
    }

    public class Report : JsonFunction<ReportReq, ReportRes>
    {
        public Report(ReportReq request) :
            base(request)
        {
        }

        public override string GetCgiPath() {
            return "/res/uploading?header=10008";
        }

        public override byte[] GetRequestBody()
        {
            // ToByteString followed by ToByteArray yields the message's protobuf wire encoding as
            // a plain byte array.
            return this.request.ToByteString().ToByteArray();
        }

        public override string GetContentType()
        {
            return ConstContentTypes.APPLICATION_OCTET_STREAM;
        }
    }
}
