using Google.Protobuf;
using System.Collections.Generic;

namespace LibCore.Network
{
    /// <summary>
    /// Mars消息推送监听器
    /// </summary>
    public interface IMarsPushObserver
    {
        /// <summary>
        /// 收到Push消息的回调
        /// </summary>
        /// <param name="cmdID">协议ID</param>
        /// <param name="message">私有协议</param>
        void OnPush(int cmdID, IMessage message, IDictionary<string, string> opt);
    }
}
