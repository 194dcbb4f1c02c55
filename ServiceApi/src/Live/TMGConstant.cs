/*
 * Holds static TMG settings: a stream type, a mixed stream count and two default volumes. APP_ID
 * and APP_KEY stay null until something assigns them.
 */
using System;

namespace ServiceApi.Live
{
    public class TMGConstant
    {
        public static String ROOM_SPEAKER_STREAM_TYPE = "2";
        public static int ROOM_RECV_MIX_STREAM_COUNT = 9;
        public static int ROOM_SPEAKER_DEFAULT_VOLUME = 80;
        public static int ROOM_MIC_DEFAULT_VOLUME = 80;
        public static String APP_ID { get; set; }
        public static String APP_KEY { get; set; }
    }
}
