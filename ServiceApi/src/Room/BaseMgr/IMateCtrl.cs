using LibCore.Network;
using Pb;
using System.Threading.Tasks;

namespace ServiceApi.Room.BaseMgr
{
    /// <summary>
    /// 匹配功能
    /// </summary>
    public interface IMateCtrl
    {
        /// <summary>
        /// 开始匹配
        /// </summary>
        Task<NetworkError> StartMateChoice();
        /// <summary>
        /// 匹配心动
        /// </summary>
        /// <param name="playerId"></param>
        void MateChoiceChair(long playerId);
        /// <summary>
        /// 匹配结果
        /// </summary>
        void MateChoiceResult();
        /// <summary>
        /// 主播 广播开始匹配通知
        /// </summary>
        /// <param name="startMateChoice"></param>
        void OnStartMateChoicePush(BroadcastStartMateChoice startMateChoice);
        /// <summary>
        /// 提示匹配数量
        /// </summary>
        /// <param name="mateChoiceNum"></param>
        void OnMateChoiceNumPush(BroadcastMateChoiceNum mateChoiceNum);
        /// <summary>
        /// 匹配结果
        /// </summary>
        /// <param name="mateChoiceResult"></param>
        void OnMateChoiceResultPush(BroadcastMateChoiceResult mateChoiceResult);
        /// <summary>
        /// 恭喜你们，已进入【房间名称】，请尽快配合进入，获取消息。
        /// </summary>
        /// <param name="mateRoomMatch"></param>
        void OnMateRoomMatchPush(BroadcastMateRoomMatch mateRoomMatch);
        /// <summary>
        /// 很遗憾，双方未匹配成功~
        /// </summary>
        /// <param name="mateNotMatch"></param>
        void OnMateNotMatchPush(BroadcastMateNotMatch mateNotMatch);
        /// <summary>
        /// 匹配连线推送
        /// </summary>
        /// <param name="mateChairGoldStream"></param>
        void OnMateChairGoldStreamPush(BroadMateChairGoldStream mateChairGoldStream);
    }
}
