// Stand-in for the Aliyun OSS callback helpers: build the base64 JSON values of the
// x-oss-callback and x-oss-callback-var headers.
using System;
using System.Collections.Generic;
using System.Text;
using Aliyun.OSS.Model;

namespace Aliyun.OSS.Model
{
    public enum CallbackBodyType
    {
        Url,
        Json
    }
}

namespace Aliyun.OSS.Util
{
    public class CallbackHeaderBuilder
    {
        private readonly string _url, _host, _body;
        private readonly CallbackBodyType _type;

        public CallbackHeaderBuilder(string callbackUrl, string callbackHost, string callbackBody, CallbackBodyType bodyType)
        {
            _url = callbackUrl;
            _host = callbackHost;
            _body = callbackBody;
            _type = bodyType;
        }

        public string Build()
        {
            var json = new StringBuilder("{\"callbackUrl\":\"" + _url + "\"");
            if (!string.IsNullOrEmpty(_host))
            {
                json.Append(",\"callbackHost\":\"" + _host + "\"");
            }
            json.Append(",\"callbackBody\":\"" + _body + "\"");
            json.Append(",\"callbackBodyType\":\"" + (_type == CallbackBodyType.Json ? "application/json" : "application/x-www-form-urlencoded") + "\"}");
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(json.ToString()));
        }
    }

    public class CallbackVariableHeaderBuilder
    {
        private readonly List<KeyValuePair<string, string>> _vars = new List<KeyValuePair<string, string>>();

        public CallbackVariableHeaderBuilder AddCallbackVariable(string key, string value)
        {
            _vars.Add(new KeyValuePair<string, string>(key, value));
            return this;
        }

        public string Build()
        {
            var parts = new List<string>();
            foreach (var v in _vars)
            {
                parts.Add("\"" + v.Key + "\":\"" + v.Value + "\"");
            }
            return Convert.ToBase64String(Encoding.UTF8.GetBytes("{" + string.Join(",", parts) + "}"));
        }
    }
}
