/*
 * Outcome of one request: the decoded response, a success flag, and an error plus the underlying
 * raw error when there is one. Only Response can be set from outside this assembly.
 */
using System.Collections.Generic;

namespace LibCore.Network
{
    public class NetworkResult<TResponse>
    {
        public TResponse Response { get; set; }
        public IDictionary<string, string> ExtParams { get; internal set; }
        public bool IsSuccess { get; internal set; }
        public NetworkError Error { get; internal set; }
        public NetworkError RawError { get; internal set; }

        public override string ToString()	//重载每个类都有的ToString方法
        {
            string s = "NetworkResult:";    //设置字符串
            if (IsSuccess)
            {
                s = s + "| Rsp:" + Response;
            } else
            {
                // Null errors print as empty text here.
                s = s + "| error:" + Error?.ToString() + ",rawError:" + RawError?.ToString();
            }
            return s;
        }
    }
}
