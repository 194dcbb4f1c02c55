/*
 * Declares front-end IM calls to open, add or remove chat windows, read a window index, and
 * refresh icon bindings.
 */
using ServiceApi.IM.bean;

namespace ServiceApi.IM {
    /// <summary>
    /// IM模块服务，用于前端接口开放
    /// </summary>

    public interface IIMModuleService {
        /// <summary>
        /// 当未读数参量变化时，所有聊天室头像绑定值的重新绑定一次
        /// </summary>
        void InvokeAllIcoEvent();

        void OpenChatWindow(Conversation conv);
        void AddChatWindow(Conversation conv);
        void RemoveChatWindow(object WindowSymbol);
        int GetWindowIndex();
    }
}
