using System.Collections.Generic;
using System.Threading.Tasks;
using LibCore.Network;
using LibCore.Service;
using Pb;

namespace ServiceApi.LuckyDraw
{
    /// <summary>
    /// Each method awaits one server round trip. The stage query and result query return response
    /// messages, while the action calls return NetworkError.
    /// </summary>
    public interface ILuckyDrawService : IXService
    {
        /// <summary>
        /// 获取抽奖阶段
        /// </summary>
        /// <returns></returns>
        Task<LuckyDrawStageRes> GetLuckyDrawStageAsync();

        /// <summary>
        /// 开始抽奖
        /// </summary>
        /// <returns></returns>
        Task<NetworkError> StartLuckyDrawAsync(LuckyDrawType type, List<SettingOption> options);

        /// <summary>
        /// 开始抽奖报名
        /// </summary>
        /// <returns></returns>
        Task<NetworkError> LuckyDrawSignUpAsync();

        /// <summary>
        /// 结束抽奖
        /// </summary>
        /// <returns></returns>
        Task<NetworkError> EndLuckyDrawAsync(ConfirmWinnerOption option);

        /// <summary>
        /// 取消抽奖
        /// </summary>
        /// <returns></returns>
        Task<NetworkError> CancelLuckyDrawAsync();

        /// <summary>
        /// 获取抽奖结果
        /// </summary>
        /// <returns></returns>
        Task<LuckyDrawMakeResultRes> GetLuckyDrawResultAsync();
    }
}
