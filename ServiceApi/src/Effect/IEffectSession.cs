/*
 * Exposes the effect info held in the session.
 */
namespace ServiceApi.Effect
{
    public interface IEffectSession
    {
        EffectInfo GetEffectInfo();
    }
}
