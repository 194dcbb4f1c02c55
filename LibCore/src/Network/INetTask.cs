using LibCore.Network.Parser;
using System.Collections.Generic;

namespace LibCore.Network
{
    /// <summary>
    /// 网络任务
    /// </summary>
    public interface INetTask : INetParams
    {
        /// <summary>
        /// 获取请求方式
        /// </summary>
        Method GetMethod();

        /// <summary>
        /// 获取Http的header
        /// </summary>
        IDictionary<string, string> GetHeaders();

        /// <summary>
        /// 获取post请求参数
        /// </summary>
        IDictionary<string, string> GetParams();

        /// <summary>
        /// 获取结果解析器
        /// </summary>
        IParser<T> GetParser<T>();

        /// <summary>
        /// 获取Cgi的路径
        /// </summary>
        string GetCgiPath();

        /// <summary>
        /// 协议ID
        /// </summary>
        int GetCmdID();

        /// <summary>
        /// 获取mars请求通道
        /// </summary>
        int GetChannel();

        /// <summary>
        /// 获取mars请求body
        /// </summary>
        byte[] GetRequestBody();

        /// <summary>
        /// 是否需要鉴权
        /// </summary>
        bool NeedAuthed();

    }
}
