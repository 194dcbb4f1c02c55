/*
 * Describes a failed request by an error type and an integer code, with an optional message. When
 * no message is given, ErrorMsg looks the code up in a static code-to-text table, and ToString
 * falls back to a per-type label plus the code. The static constructor seeds both tables, and
 * RegisterErrorMsg lets other code add or replace code texts.
 */
using System.Collections.Generic;

namespace LibCore.Network
{
    public class NetworkError
    {
        public const int ERROR_CODE_UNKNOWED = -1;
        public const int ERROR_CODE_TIMEOUT = -2;
        private static IDictionary<int, string> sErrorMap = new Dictionary<int, string>();
        private static IDictionary<ErrorType, string> sErrorTypeToStringMap = new Dictionary<ErrorType, string>();
        public ErrorType ErrorType { get; internal set; }
        public int ErrorCode { get; internal set; }
        private string errorMsg;
        public string ErrorMsg
        {
            get
            {
                // The looked-up text is cached into errorMsg on first read, so a later
                // RegisterErrorMsg does not change an error that was already read.
                if (string.IsNullOrEmpty(errorMsg))
                {
                    if (sErrorMap.ContainsKey(ErrorCode))
                    {
                        errorMsg = sErrorMap[ErrorCode];
                    }
                }
                return errorMsg;
            }
            set { errorMsg = value; }
        }

        public NetworkError(ErrorType errorType, int errorCode)
        {
            this.ErrorType = errorType;
            this.ErrorCode = errorCode;
        }

        public NetworkError(ErrorType errorType, int errorCode, string errorMsg)
        {
            this.ErrorType = errorType;
            this.ErrorCode = errorCode;
            this.ErrorMsg = errorMsg;
        }

        public override string ToString()
        {
            // For example, ERROR_NETWORK with code 0 has no table entry, so this gives the network
            // label followed by "(0,)"; code -2 has an entry, so its text is returned alone.
            if (string.IsNullOrEmpty(this.ErrorMsg))
            {
                return string.Format("{0}({1},{2})", GetErrorTypeMsg(this.ErrorType), ErrorCode, ErrorMsg);
            }
            else
            {
                return ErrorMsg;
            }
        }
        static NetworkError()
        {
            //定义客户端系统错误码
            RegisterErrorMsg(ERROR_CODE_UNKNOWED, "请求超时");
            // Both client codes map to the same text.
            RegisterErrorMsg(ERROR_CODE_TIMEOUT, "请求超时");
            // 定义错误类型
            RegisterErrorTypeMsg(LibCore.Network.ErrorType.ERROR_NETWORK, "网络错误");
            RegisterErrorTypeMsg(LibCore.Network.ErrorType.ERROR_BIZ, "业务逻辑错误");
            RegisterErrorTypeMsg(LibCore.Network.ErrorType.ERROR_DECODE_DATA, "数据解析失败");
        }

        public static void RegisterErrorMsg(int errorCode, string msg)
        {
            if (sErrorMap.ContainsKey(errorCode))
            {
                sErrorMap.Remove(errorCode);
            }
            sErrorMap[errorCode] = msg;
        }

        private static void RegisterErrorTypeMsg(ErrorType type, string msg)
        {
            if (sErrorTypeToStringMap.ContainsKey(type))
            {
                sErrorTypeToStringMap.Remove(type);
            }
            sErrorTypeToStringMap[type] = msg;
        }

        private static string GetErrorTypeMsg(ErrorType type)
        {
            if (!sErrorTypeToStringMap.ContainsKey(type))
            {
                // Types with no registered label get a generic fallback text.
                return "错误";
            }
            return sErrorTypeToStringMap[type];
        }
    }
}
