using System;
using System.Runtime.InteropServices;


namespace LibIMSDK
{
    // 委托定义参考：https://msdn.microsoft.com/zh-cn/library/az0f99a2( v=VS.80).aspx

    #region 委托定义区
    /// <summary>
    /// 委托：接收新消息
    /// </summary>
    /// <param name="json_msg_array"> IMMsg数组JSON串 </param>
    [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Unicode)]
    public delegate void RecvNewMsgCallbackWrap(String json_msg_array);


    /// <summary>
    /// 用户登录、退出、操作的回调
    /// </summary>
    /// <param name="code"> 错误码 </param>
    /// <param name="desc"> 错误描述 </param>
    /// <param name="json_param"> json返回值 </param>
    [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Unicode)]
    public delegate void CommonCallbackWrap(Int32 code, String desc, String json_param);
    #endregion

    #region 枚举定义区
    /// <summary>
    /// 即时通信IM支持的会话类型
    /// </summary>
    public enum ConversationType
    {
        /// <summary>
        /// Numeric values are passed to native code, so the order and the explicit zero must stay
        /// fixed.
        /// </summary>
        kTIMConv_Invalid = 0, ///!< 无效
        kTIMConv_C2C,         ///!< 个人会话
        kTIMConv_Group,       ///!< 群会话
        kTIMConv_System,      ///!< 系统会话
        kTIMConv_Greet,       ///!< 招呼会话（qav）
        // The greeting conversation as the services write it (GREET) and the pages read it
        // (Stranger): one value, so both names give the same string.
        GREET = kTIMConv_Greet,
        Stranger = kTIMConv_Greet,
    };

    /// <summary>
    /// 即时通信IM图片类型
    /// </summary>
    public enum TIMImageFormat
    {
        kTIMImage_JPG = 1,		///!<   jpg
        kTIMImage_GIF = 2,		///!<   gif
        kTIMImage_PNG = 3,		///!<	 png
        kTIMImage_BMP = 4,		///!<	 bmp
        /// <summary>
        /// A gap between 4 and 255; unknown formats map to 255.
        /// </summary>
        kTIMImage_ELSE = 255,	///!<   其他
    };


    /// <summary>
    /// 即时通信IM图片级别
    /// </summary>
    public enum ImageLevel
    {
        kTIMImageLevel_Orig = 0,        //原图
        kTIMImageLevel_Compression = 1, //压缩图
        kTIMImageLevel_HD = 2,          //高清图
    }
    #endregion

    public class IMSDKComponent
    {
        #region 基础
        /// <summary>
        /// 反初始化SDK
        /// </summary>
        public static int Uninit()
        {
            return Module1.TIMUninit();
        }


        /// <summary>
        /// 获取SDK版本号
        /// </summary>
        public static unsafe string GetSDKVersion()
        {
            // The native string is read as null-terminated bytes in the system ANSI code page; it
            // is copied, and its memory is not released here.
            sbyte* v_ptr = Module1.TIMGetSDKVersion();
            return new string(v_ptr);
        }

        /// <summary>
        /// 初始化SDK（json_sdk_config：IMConfig的JSON）
        /// </summary>
        public static int Init(ulong sdk_app_id, string json_sdk_config)
        {
            return Module1.TIMInit(sdk_app_id, json_sdk_config);
        }
        #endregion

        #region 登录
        /// <summary>
        /// 登录；结果经cb返回
        /// </summary>
        public static unsafe int Login(string user_id, string user_sig, CommonCallbackWrap cb)
        {
            return Module1.TIMLogin(user_id, user_sig, GetCallbackPtr(cb));
        }

        /// <summary>
        /// 登出；结果经cb返回
        /// </summary>
        public static unsafe int Logout(CommonCallbackWrap cb)
        {
            return Module1.TIMLogout(GetCallbackPtr(cb));
        }
        #endregion

        #region 消息与会话
        /// <summary>
        /// 发送新消息（json_msg_param：Message的JSON）；发送结果经cb返回
        /// </summary>
        public static unsafe int MsgSendNewMsg(string conv_id, ConversationType conv_type, string json_msg_param, CommonCallbackWrap cb)
        {
            return Module1.TIMMsgSendNewMsg(conv_id, (int)conv_type, json_msg_param, GetCallbackPtr(cb));
        }

        /// <summary>
        /// 获取会话的历史消息；消息数组JSON经cb返回
        /// </summary>
        public static unsafe int MsgGetMsgList(string conv_id, ConversationType conv_type, string json_get_msg_param, CommonCallbackWrap cb)
        {
            return Module1.TIMMsgGetMsgList(conv_id, (int)conv_type, json_get_msg_param, GetCallbackPtr(cb));
        }

        /// <summary>
        /// 上报会话已读（json_msg_param：读到的最后一条消息）；结果经cb返回
        /// </summary>
        public static unsafe int MsgReportReaded(string conv_id, ConversationType conv_type, string json_msg_param, CommonCallbackWrap cb)
        {
            return Module1.TIMMsgReportReaded(conv_id, (int)conv_type, json_msg_param, GetCallbackPtr(cb));
        }

        /// <summary>
        /// 删除会话；结果经cb返回
        /// </summary>
        public static unsafe int ConvDelete(string conv_id, ConversationType conv_type, CommonCallbackWrap cb)
        {
            return Module1.TIMConvDelete(conv_id, (int)conv_type, GetCallbackPtr(cb));
        }

        /// <summary>
        /// 获取会话列表；会话数组JSON经cb返回
        /// </summary>
        public static unsafe int ConvGetConvList(CommonCallbackWrap cb)
        {
            return Module1.TIMConvGetConvList(GetCallbackPtr(cb));
        }
        #endregion

        #region 回调 
        /// <summary>
        /// 注册接收新消息的回调
        /// </summary>
        public static unsafe int AddRecvNewMsgCallback(RecvNewMsgCallbackWrap cb)
        {
            _RecvNewMsgCallbackWrap = cb;
            return Module1.TIMAddRecvNewMsgCallback(GetCallbackPtr(cb));
        }

        /// <summary>
        /// Holding the delegate in a static field keeps it alive while native code may still call
        /// it.
        /// </summary>
        public static RecvNewMsgCallbackWrap _RecvNewMsgCallbackWrap = null;

        #endregion

        #region 内部方法区
        /// <summary>
        /// 获取回调地址
        /// </summary>
        private static unsafe void* GetCallbackPtr(System.Object cb)
        {
            // https://msdn.microsoft.com/zh-cn/library/ms221492(v=vs.110).aspx
            // 以不透明指针的形式返回对象的 GCHandle
            GCHandle gchandle = GCHandle.Alloc(cb);
            // The handle is never freed here, so the delegate stays rooted until the handle is
            // explicitly released elsewhere.
            System.IntPtr cb_ptr = GCHandle.ToIntPtr(gchandle);
   
            // Returns the handle token, not a callable function pointer; native code can only hand
            // it back to be resolved to the object.
            return cb_ptr.ToPointer();
        }
        #endregion
    }
}
