using LibCore.Network;
using System.Threading.Tasks;

namespace ServiceApi.Room.BaseMgr
{
    /// <summary>
    /// 麦序
    /// </summary>
    public interface IChairCtrl
    {
        /// <summary>
        /// 凳子选中的player为要节制的目标(7152)
        /// </summary>
        /// <param name="targetPlayerId"></param>
        /// <param name="chairId"></param>
        /// <returns></returns>
        Task<NetworkError> sitChair(long targetPlayerId, int chairId);

        /// <summary>
        /// 让目标对象离座(7153)
        /// </summary>
        /// <param name="targetPlayerId"></param>
        /// <param name="chairId"></param>
        /// <returns></returns>
        Task<NetworkError> leaveChair(long targetPlayerId, int chairId);

        /// <summary>
        /// 去到空位置
        /// </summary>
        /// <param name="fromChairId"></param>
        /// <param name="toChairId"></param>
        /// <returns></returns>
        Task<NetworkError> moveChair(int fromChairId, int toChairId);

        /// <summary>
        /// 答应被麦主强制上麦
        /// </summary>
        void agreeForcedOnMic();

        /// <summary>
        /// 拒绝被麦主强制上麦
        /// </summary>
        /// <param name="chairId"></param>
        /// <param name="playerId"></param>
        void refuseForcedOnMic(int chairId, long playerId);

        /// <summary>
        /// 开关伴奏(麦上主播、管理员、超管) :与之前的背景音乐功能类似
        /// </summary>
        /// <param name="accompanyOnOff"></param>
        void SetAccompanyOnOff(bool accompanyOnOff);

        /// <summary>
        /// 加入麦序
        /// </summary>
        /// <param name="isJoin"></param>
        /// <param name="targetId"></param>
        /// <returns></returns>
        Task<NetworkError> optChairQueue(bool isJoin, long targetId);

        /// <summary>
        /// 插麦
        /// </summary>
        /// <param name="playerId"></param>
        /// <returns></returns>
        Task<NetworkError> jumpChairQueue(long playerId);

        /// <summary>
        /// (新协议)要求对应的座位 闭麦(备注：根据isMute的值判定是闭麦还是开麦)
        /// </summary>
        /// <param name="isMute"></param>
        /// <param name="playerId"></param>
        Task<NetworkError> muteChair(bool isMute, long playerId);

        /// <summary>
        /// 麦序说话开关
        /// </summary>
        /// <param name="speakOnOff"></param>
        /// <returns></returns>
        Task<NetworkError> setChairSpeakOnOff(bool speakOnOff);
        /// <summary>
        /// 开关座位
        /// </summary>
        /// <param name="chairId"></param>
        /// <param name="open"></param>
        /// <returns></returns>
        Task<NetworkError> setChairStatus(int chairId, bool open);

        /// <summary>
        /// 只会返回麦序的顺序
        /// </summary>
        /// <returns></returns>
        Task<NetworkError> queryChairQueue();

        /// <summary>
        /// 一键上锁 关座
        /// </summary>
        /// <param name="isAllLock"></param>
        /// <returns></returns>
        Task<NetworkError> lockOrOpenAllChair(bool isAllLock);

        /// <summary>
        /// 查询场景玩家的信息
        /// </summary>
        /// <param name="uid"></param>
        /// <returns></returns>
        Task<NetworkError> queryScenePlayer(long uid);

        /// <summary>
        /// 设置麦序锁定:开启或关闭
        /// </summary>
        /// <param name="chairBanQueue"></param>
        /// <returns></returns>
        Task<NetworkError> setChairBanQueue(bool chairBanQueue);

        /// <summary>
        /// 清空麦序队列
        /// </summary>
        /// <returns></returns>
        Task<NetworkError> clearChairQueue();
    }
}
