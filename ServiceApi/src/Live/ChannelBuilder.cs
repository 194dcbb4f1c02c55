/*
 * Plain mutable holder for a channel id, user id, room type and broadcaster flag. It builds
 * nothing itself and checks no value.
 */
using System;

namespace ServiceApi.Live
{
    public class ChannelBuilder
    {
          public string ChannelId
        {
            get;
            set;
        }
        public long Uid
        {
            get;
            set;
        }
        public int RoomType
        {
            get;
            set;
        }
        public Boolean IsBroadcaster
        {
            get;
            set;
        }
    }
}
