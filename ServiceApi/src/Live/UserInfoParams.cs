/*
 * JSON payload holding an event id and a string array of users, mapped by Json.NET from event_id
 * and user_list.
 */
using Newtonsoft.Json;
using System;

namespace ServiceApi.Live
{
    public class UserInfoParams
    {
        [JsonProperty(PropertyName = "event_id")]
        public int EventId { get; set; }

        [JsonProperty(PropertyName = "user_list")]
        public String[] UserList { get; set; }
    }
}
