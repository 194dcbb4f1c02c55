/*
 * Acts as the entry point to IM. It hands out the IM session and separate services for
 * friendships, TIM, message sending, system messages and greetings. getImSig takes an id and
 * returns nothing.
 */
using LibCore.Service;
using ServiceApi.IM.BaseMgr;

namespace ServiceApi.IM {
    /// <summary>
    /// 对外提供IM相关服务的会话
    /// </summary>

    public interface IIMService : IXService {

        IImSession getIMSession();

        /// <summary>
        /// 好友关系服务
        /// </summary>
        /// <returns></returns>
        IFriendShipService GetFriendShipService();

        /// <summary>
        /// 关于TIM功能的服务
        /// </summary>
        /// <returns></returns>
        ITIMService GetTIMService();

        ISendMsgService GetSendMsgService();

        ISysMessageService GetSysMessageService();

        ISayHelloService GetSayHelloService();

        void getImSig(long id);
    }
}
