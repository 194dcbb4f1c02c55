/*
 * Declares effect calls: one returns the session holding the effect info, one reloads every effect
 * config, and one asynchronously lists the effects of a given player.
 */
using LibCore.Service;
using Pb;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ServiceApi.Effect
{
    public interface IEffectService : IXService
    {
        //查询全部特效的配置
        IEffectSession GetEffectSession();

        //查询全部特效配置
        void QueryEffectConfig();

        //主播的特效
        Task<IEnumerable<EffectConfig>> QueryPlayerEffect(long playerId);
    }
}
