/*
 * Holds static settings for the live service: a log tag, three audio profile levels numbered 1 to
 * 3, and a volume report interval.
 */
using System;

namespace ServiceApi.Live
{
    public class LiveConstant
    {
        public static String TAG = "LiveService";

        public static int AUDIO_PROFILE_FLUENCY = 1;
        public static int AUDIO_PROFILE_STANDARD = 2;
        public static int AUDIO_PROFILE_HIGHQUALITY = 3;
        public static int AUDIO_VOLUME_NOTIFY_INTERVAL = 500;//500ms
    }
}
