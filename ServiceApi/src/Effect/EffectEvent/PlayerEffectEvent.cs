using System.Collections.Generic;

namespace ServiceApi.Effect.EffectEvent
{
    /// <summary>
    /// A player's effects changed: the player and the effects now worn.
    /// </summary>
    public class PlayerEffectEvent
    {
        private long mPlayerId;
        private IEnumerable<Pb.Effect> mEffects;

        public PlayerEffectEvent(long playerId, IEnumerable<Pb.Effect> effects)
        {
            mPlayerId = playerId;
            mEffects = effects;
        }

        public long getPlayerId()
        {
            return mPlayerId;
        }

        public IEnumerable<Pb.Effect> getEffects()
        {
            return mEffects;
        }
    }
}
