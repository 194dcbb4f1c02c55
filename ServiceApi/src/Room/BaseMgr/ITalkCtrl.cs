using LibCore.Network;
using Pb;
using ServiceApi.Room.Bean;
using System.Threading.Tasks;

namespace ServiceApi.Room.BaseMgr
{
    /// <summary>
    /// Chat and in-room effects. The On methods take server broadcasts, and the other methods start
    /// actions.
    /// </summary>
    public interface ITalkCtrl
    {
        /// <summary>
        /// 禁言与拉黑
        /// </summary>
        /// <param name="playerId"></param>
        /// <param name="forbidTime"></param>
        void ForbidSpeak(long playerId, int forbidTime);

        /// <summary>
        /// 发送聊天(无论群聊还是私聊都调用该方法)
        /// </summary>
        Task<NetworkError> SendChat(TalkMessage message);


        /// <summary>
        /// 发送图片（经网关转发给目标基础服，不入库）/1001868
        /// 发送聊天室表情因无法自定义websocket协议，需为此单独通过服务器进行转发。
        /// </summary>
        /// <returns></returns>
        Task<string> SendRoomPic(byte[] bytes);

        /// <summary>
        /// 播放骰子
        /// </summary>
        void PlayDice();

        /// <summary>
        /// 添加聊天消息
        /// </summary>
        /// <returns></returns>
        void AddToLocalChat(TalkMessage talkMessage);

        /// <summary>
        /// 添加送礼聊天消息
        /// </summary>
        /// <returns></returns>
        void AddGiftChat(TalkMessage talkMessage);

        /// <summary>
        /// 获取龙珠信息成功后根据展示类型显示
        /// </summary>
        void ShowDragonBoll(int showType);

        /// <summary>
        /// 显示黄色提示的
        /// </summary>
        /// <param name="content"></param>
        void AddYellowNoticeChat(string content);

        /// <summary>
        /// 收到广播消息
        /// </summary>
        /// <param name="chat"></param>
        void OnChatPush(BroadcastChat chat);

        /// <summary>
        /// 龙珠广播，演示过龙珠
        /// </summary>
        /// <param name="dragonBall"></param>
        void OnDragonBallPush(BroadcastDragonBall dragonBall);

        /// <summary>
        /// 骰子广播，演示过骰子
        /// </summary>
        /// <param name="playDice"></param>
        void OnPlayDicePush(BroadcastPlayDice playDice);

        /// <summary>
        /// 消息通知：目前需求有系统通知，周星通知，王牌通知，都是后台定时推送的
        /// </summary>
        /// <param name="notice"></param>
        void OnSystemMsgNoticePush(SystemMsgNotice notice);
    }
}
