/*
 * JSON payload with a result code and a file path, bound by Json.NET to the keys result and
 * file_path.
 */
using Newtonsoft.Json;

namespace ServiceApi.Live
{
    public class PlayParams
    {
        [JsonProperty(PropertyName = "result")]
        public int Result { get; set; }

        [JsonProperty(PropertyName = "file_path")]
        public string FilePath { get; set; }
    }
}
