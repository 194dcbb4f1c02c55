// Stand-in for the Tencent GME voice engine (LibGMESDK): a voice engine and audio device, not
// rebuilt. There is no engine and no sound here. A run or a test installs StandInEngine.Handler in
// place of the engine; it answers each call (its name and arguments) with a result code, 0 for
// success. With no handler every call fails with ERR_NO_ENGINE. Entering and leaving a room answer
// through the engine's callback, which waits until Poll delivers it; so do the events that a run or a
// test raises through StandInEngine.Raise in place of the engine (speaker volume, remote audio mute,
// network quality).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace LibGMESDK
{
    /// <summary>The engine's callbacks.</summary>
    public enum GMEEvent
    {
        EnterRoom = 1,
        ExitRoom = 2,
        /// <summary>A user's volume: openId, volume.</summary>
        SpeakerVolume = 3,
        /// <summary>A user's audio muted or not: openId, muted.</summary>
        RemoteAudioMute = 4,
        /// <summary>The network's quality: delay (ms), loss, weight.</summary>
        NetworkQuality = 5,
    }

    /// <summary>The place of the voice engine in this stand-in.</summary>
    public static class StandInEngine
    {
        /// <summary>Answers a call by its name and arguments with a result code (0: success).</summary>
        public static Func<string, object[], int> Handler { get; set; }

        /// <summary>An event of the engine with its data, delivered by the next Poll.</summary>
        public static void Raise(GMEEvent ev, params object[] args) { GMEContext.Queue(ev, 0, args); }
    }

    public static class GMEContext
    {
        public const int ERR_NO_ENGINE = -1;

        private static readonly ConcurrentQueue<Tuple<GMEEvent, int, object[]>> sPending = new ConcurrentQueue<Tuple<GMEEvent, int, object[]>>();
        private static Action<GMEEvent, int, object[]> sEventHandler;

        private static int Call(string name, params object[] args)
        {
            var handler = StandInEngine.Handler;
            return handler == null ? ERR_NO_ENGINE : handler(name, args);
        }

        /// <summary>A call whose answer comes through the callback: queued for Poll once the engine took it.</summary>
        private static int CallBack(GMEEvent ev, string name, params object[] args)
        {
            if (StandInEngine.Handler == null)
            {
                return ERR_NO_ENGINE;
            }
            Queue(ev, Call(name, args));
            return 0;
        }

        internal static void Queue(GMEEvent ev, int code, params object[] args) { sPending.Enqueue(Tuple.Create(ev, code, args)); }

        /// <summary>Where Poll delivers the callbacks (the event, its result code and its data).</summary>
        public static void SetEventHandler(Action<GMEEvent, int, object[]> handler) { sEventHandler = handler; }

        public static int Init(string appId, string openId) { return Call("Init", appId, openId); }

        /// <summary>Ends the engine; callbacks not yet delivered are dropped.</summary>
        public static int Uninit()
        {
            while (sPending.TryDequeue(out _)) { }
            return Call("Uninit");
        }

        public static int EnterRoom(string roomId, int roomType) { return CallBack(GMEEvent.EnterRoom, "EnterRoom", roomId, roomType); }
        public static int ExitRoom() { return CallBack(GMEEvent.ExitRoom, "ExitRoom"); }
        public static int ChangeRoomType(int roomType) { return Call("ChangeRoomType", roomType); }
        public static int SwitchRole(bool broadcaster) { return Call("SwitchRole", broadcaster); }
        public static int MuteRemoteAudio(string openId, bool mute) { return Call("MuteRemoteAudio", openId, mute); }

        public static int EnableMic(bool enable) { return Call("EnableMic", enable); }
        public static int EnableSpeaker(bool enable) { return Call("EnableSpeaker", enable); }
        public static int SetMicVolume(int volume) { return Call("SetMicVolume", volume); }
        public static int SetSpeakerVolume(int volume) { return Call("SetSpeakerVolume", volume); }

        /// <summary>The stand-in has no audio device, so both lists are empty.</summary>
        public static List<GMEAudioDeviceInfo> GetMicList() { return new List<GMEAudioDeviceInfo>(); }
        public static List<GMEAudioDeviceInfo> GetSpeakerList() { return new List<GMEAudioDeviceInfo>(); }
        public static int SelectMic(string deviceId) { return Call("SelectMic", deviceId); }
        public static int SelectSpeaker(string deviceId) { return Call("SelectSpeaker", deviceId); }

        public static int StartAccompany(string path, bool loopback, int cycle) { return Call("StartAccompany", path, loopback, cycle); }
        public static int StopAccompany() { return Call("StopAccompany"); }
        public static int PauseAccompany() { return Call("PauseAccompany"); }
        public static int ResumeAccompany() { return Call("ResumeAccompany"); }
        public static int SetAccompanyVolume(int volume) { return Call("SetAccompanyVolume", volume); }
        public static int StartSystemAudio() { return Call("StartSystemAudio"); }
        public static int StopSystemAudio() { return Call("StopSystemAudio"); }

        /// <summary>Lets the engine deliver its pending callbacks to the event handler.</summary>
        public static void Poll()
        {
            while (sPending.TryDequeue(out var ev))
            {
                sEventHandler?.Invoke(ev.Item1, ev.Item2, ev.Item3);
            }
        }
    }
}
