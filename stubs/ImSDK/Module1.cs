// Stand-in for the native Tencent IM SDK module (the entry points LibIMSDK calls) and for the IM
// server behind it, which is not rebuilt. Init records the config locally. Every call that needs
// the server (login, logout, send, report read, conversation list and delete, history) goes to
// StandInImServer.Handler, which a run or a test installs: it gets the call's name and the SDK's
// JSON and answers a code and JSON, handed to the call's callback. With no handler the callback
// gets ErrNoServer; before init a call returns -1 and calls nothing. StandInImServer.Deliver
// hands a received message array to the registered receive callback. Callbacks are passed as the
// GCHandle tokens LibIMSDK makes.
using System;
using System.Runtime.InteropServices;
using System.Text.Json.Nodes;

namespace ImSDK
{
    /// <summary>The server's answer to one SDK call: a code (0 is success), its text and JSON.</summary>
    public class ImAnswer
    {
        public int Code;
        public string Desc = "";
        public string Json = "";

        public static ImAnswer Ok(string json) { return new ImAnswer { Json = json ?? "" }; }
        public static ImAnswer Error(int code, string desc) { return new ImAnswer { Code = code, Desc = desc }; }
    }

    /// <summary>The place of the IM server in this stand-in.</summary>
    public static class StandInImServer
    {
        /// <summary>The code a call fails with when no server can be reached.</summary>
        public const int ErrNoServer = 6200;

        /// <summary>Answers a call (its name, its JSON); no handler means no server.</summary>
        public static Func<string, string, ImAnswer> Handler { get; set; }

        /// <summary>Messages from the server (a JSON array): handed to the receive callback.</summary>
        public static void Deliver(string json_msg_array)
        {
            Module1.Received?.Invoke(json_msg_array);
        }
    }
}

public static unsafe class Module1
{
    private static readonly sbyte* version = (sbyte*)Marshal.StringToHGlobalAnsi("0.0.0-stand-in");

    internal static Action<string> Received;

    /// <summary>The config of the last init (JSON), or null while the SDK is not set up.</summary>
    public static string Config { get; private set; }

    public static int TIMInit(ulong sdk_app_id, string json_sdk_config)
    {
        Config = json_sdk_config;
        return 0;
    }

    public static int TIMUninit()
    {
        Config = null;
        Received = null;
        return 0;
    }

    public static sbyte* TIMGetSDKVersion()
    {
        return version;
    }

    /// <summary>The receive callback stays registered until uninit.</summary>
    public static int TIMAddRecvNewMsgCallback(void* cb)
    {
        var callback = (Delegate)GCHandle.FromIntPtr((IntPtr)cb).Target;
        Received = json => callback.DynamicInvoke(json);
        return 0;
    }

    public static int TIMLogin(string user_id, string user_sig, void* cb)
    {
        return Call("TIMLogin", new JsonObject { ["user_id"] = user_id, ["user_sig"] = user_sig }, cb);
    }

    public static int TIMLogout(void* cb) { return Call("TIMLogout", new JsonObject(), cb); }

    public static int TIMMsgSendNewMsg(string conv_id, int conv_type, string json_msg_param, void* cb)
    {
        return Call("TIMMsgSendNewMsg", ConvCall(conv_id, conv_type, "message", json_msg_param), cb);
    }

    public static int TIMMsgReportReaded(string conv_id, int conv_type, string json_msg_param, void* cb)
    {
        return Call("TIMMsgReportReaded", ConvCall(conv_id, conv_type, "message", json_msg_param), cb);
    }

    public static int TIMConvDelete(string conv_id, int conv_type, void* cb)
    {
        return Call("TIMConvDelete", ConvCall(conv_id, conv_type, "param", "{}"), cb);
    }

    public static int TIMConvGetConvList(void* cb) { return Call("TIMConvGetConvList", new JsonObject(), cb); }

    public static int TIMMsgGetMsgList(string conv_id, int conv_type, string json_get_msg_param, void* cb)
    {
        return Call("TIMMsgGetMsgList", ConvCall(conv_id, conv_type, "param", json_get_msg_param), cb);
    }

    private static JsonObject ConvCall(string conv_id, int conv_type, string key, string json)
    {
        return new JsonObject { ["conv_id"] = conv_id, ["conv_type"] = conv_type, [key] = JsonNode.Parse(json) };
    }

    /// <summary>
    /// A call needs an init; the server's answer (or ErrNoServer) goes to the callback, whose
    /// handle is released after it, as a one-shot callback's is.
    /// </summary>
    private static int Call(string name, JsonObject json, void* cb)
    {
        var handle = GCHandle.FromIntPtr((IntPtr)cb);
        var callback = (Delegate)handle.Target;
        if (Config == null)
        {
            handle.Free();
            return -1;
        }
        ImSDK.ImAnswer answer;
        try
        {
            answer = ImSDK.StandInImServer.Handler?.Invoke(name, json.ToJsonString())
                ?? ImSDK.ImAnswer.Error(ImSDK.StandInImServer.ErrNoServer, "no IM server");
        }
        catch (Exception e)
        {
            answer = ImSDK.ImAnswer.Error(ImSDK.StandInImServer.ErrNoServer, e.Message);
        }
        handle.Free();
        callback.DynamicInvoke(answer.Code, answer.Desc, answer.Json);
        return 0;
    }
}
