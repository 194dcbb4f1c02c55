/*
 * Describes a JSON audio device report. Json.NET maps the keys audio_state and audio_errcode onto
 * these two properties.
 */
using Newtonsoft.Json;

namespace ServiceApi.Live
{
    public class AudioDeviceParams
    {
        [JsonProperty(PropertyName = "audio_state")]
        public int AudioState { get; set; }

        [JsonProperty(PropertyName = "audio_errcode")]
        public bool AudioErrorCode { get; set; }
    }
}
