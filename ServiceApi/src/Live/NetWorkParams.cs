/*
 * JSON network quality sample. Json.NET maps the keys weight, floss and delay onto these
 * properties, and floss is read as a floating-point number.
 */
using Newtonsoft.Json;
using System;

namespace ServiceApi.Live
{
    public class NetWorkParams
    {
        [JsonProperty(PropertyName = "weight")]
        public int Weight { get; set; }

        [JsonProperty(PropertyName = "floss")]
        public Double Floss { get; set; }

        [JsonProperty(PropertyName = "delay")]
        public int Delay { get; set; }
    }
}
