/*
 * JSON payload that pairs a result code and error text with a new room type, keyed result,
 * error_info and new_room_type.
 */
using Newtonsoft.Json;

namespace ServiceApi.Live
{
    public class RoomTypeParams
    {
        [JsonProperty(PropertyName = "result")]
        public int Result { get; set; }

        [JsonProperty(PropertyName = "error_info")]
        public string ErrorInfo { get; set; }

        [JsonProperty(PropertyName = "new_room_type")]
        public int NewRoomType { get; set; }
    }
}
