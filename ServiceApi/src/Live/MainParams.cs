/*
 * JSON payload with a result code and error text, bound by Json.NET to the keys result and
 * error_info.
 */
using Newtonsoft.Json;


namespace ServiceApi.Live
{
    public class MainParams
    {
        [JsonProperty(PropertyName = "result")]
        public int Result { get; set; }

        [JsonProperty(PropertyName = "error_info")]
        public string ErrorInfo { get; set; }
    }
}
