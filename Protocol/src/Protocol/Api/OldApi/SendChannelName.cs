/*
 * Reports a channel name to a cache servlet path whose query carries the name and two time fields.
 * In the test run environment the request goes to a fixed test host instead of the base host.
 */
using System;
using Newtonsoft.Json;
using LibCore.Network;
using LibCore;

namespace Protocol.Api.OldApi
{
    public class SendChannelNameReq
    {
        public string ChannelName { get; set; }
    }

    public class SendChannelNameRes
    {
        public static int CODE_SUCCESS = 0;

        //返回码
        [JsonProperty(PropertyName = "code")]
        public int Code { get; set; }
    }

    public class SendChannelName : JsonFunction<SendChannelNameReq, SendChannelNameRes>
    {
        public SendChannelName(SendChannelNameReq request) :
            base(request)
        {
        }

        public override string GetCgiPath()
        {
            return "/cache/servlet?header=100000&" + this.GetQueryString();
        }

        private string GetQueryString()
        {
            DateTime Jan1st1970 = new DateTime(1970, 1, 1);
            // Whole seconds elapsed since the epoch built on the line above; the int cast
            // truncates, so 99.9 seconds becomes 99.
            int _t = (int)DateTime.UtcNow.Subtract(Jan1st1970).TotalSeconds;          // 发送域记录的时间戳
            // ChannelName is appended without escaping, t is always sent as 0, and only _t carries
            // the time.
            return "c=" + this.request.ChannelName + string.Format("&t={0}&_t={1}", 0, _t);
        }

        public override string GetHost()
        {
            if (CoreValue.Instance.RunEnv == RunEnv.Test)
            {
                return "www.test-host.example";
            }
            return base.GetHost();
        }
    }
}
