using System.Collections.Generic;

namespace ServiceApi.Effect.EffectEvent
{
    /// <summary>
    /// 特效更新: the effects a player now wears.
    /// </summary>
    public class PlayerEffectEvent
    {
        private readonly long playerId;
        private readonly IEnumerable<Pb.Effect> effects;

        public PlayerEffectEvent(long playerId, IEnumerable<Pb.Effect> effects)
        {
            this.playerId = playerId;
            this.effects = effects;
        }

        public long getPlayerId()
        {
            return playerId;
        }

        public IEnumerable<Pb.Effect> getEffects()
        {
            return effects;
        }
    }
}
