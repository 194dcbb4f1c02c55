// Stand-in for the native Tencent IM SDK module (the entry points LibIMSDK calls). The IM service
// itself is not rebuilt: the SDK is never initialised here, so uninit does nothing and reports
// success, and the version is this stand-in's own.
using System.Runtime.InteropServices;

public static unsafe class Module1
{
    private static readonly sbyte* version = (sbyte*)Marshal.StringToHGlobalAnsi("0.0.0-stand-in");

    public static int TIMUninit()
    {
        return 0;
    }

    public static sbyte* TIMGetSDKVersion()
    {
        return version;
    }
}
