/*
 * Sends a feedback upload. FeedBack builds the request path from the fields of FeedBackReq and
 * sends LogFileBytes as the raw octet-stream body. The JSON reply is read into FeedBackRes, whose
 * code is compared against CODE_SUCCESS.
 */
using System;
using Newtonsoft.Json;
using LibCore.Network;

namespace Protocol.Api.OldApi
{
    public class FeedBackReq
    {
        public string Key { get; set; }

        public string Text { get; set; }

        /// <summary>
        /// Written into the query as its decimal value after f, so 1 gives f=1.
        /// </summary>
        public int IsAuto { get; set; }

        public byte[] LogFileBytes { get; set; }
    }

    public class FeedBackRes
    {
        public static int CODE_SUCCESS = 0;

        //返回码
        [JsonProperty(PropertyName = "code")]
        public int Code { get; set; }
    }

    public class FeedBack : JsonFunction<FeedBackReq, FeedBackRes>
    {
        public FeedBack(FeedBackReq request) :
            base(request)
        {
        }

        public override string GetCgiPath()
        {
            return "/res/uploading?header=010009&" + this.GetQueryString();
        }

        /// <summary>
        /// A null Text is replaced by an empty string before escaping, because Uri.EscapeDataString
        /// throws on null; the query then holds text= with nothing after it.
        /// </summary>
        private string GetQueryString()
        {
            // Key is concatenated without URL escaping, so characters such as '&', '='
            // or spaces in it change the query that is sent; Text is escaped.
            return "key=" + this.request.Key + "&text=" + Uri.EscapeDataString(this.request.Text ?? "") + "&f=" + this.request.IsAuto + "&device=pcmiz";
        }

        public override string GetContentType()
        {
            return ConstContentTypes.APPLICATION_OCTET_STREAM;
        }

        public override byte[] GetRequestBody()
        {
            return request.LogFileBytes;
        }
    }
}
