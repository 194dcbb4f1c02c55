using System.Collections.Generic;
using Pb;

namespace ServiceApi.Effect
{
    /// <summary>
    /// The effect configs loaded from the server, by effect id.
    /// </summary>
    public class EffectInfo
    {
        private readonly Dictionary<int, EffectConfig> configs = new Dictionary<int, EffectConfig>();

        /// <summary>Adds or replaces the given configs; configs not given stay.</summary>
        public void SaveEffectConfigs(IDictionary<int, EffectConfig> list)
        {
            lock (configs)
            {
                foreach (var pair in list)
                {
                    configs[pair.Key] = pair.Value;
                }
            }
        }

        /// <summary>The config of effect id, or null when it is not loaded.</summary>
        public EffectConfig GetEffectConfig(int id)
        {
            lock (configs)
            {
                configs.TryGetValue(id, out EffectConfig config);
                return config;
            }
        }

        public void Clear()
        {
            lock (configs)
            {
                configs.Clear();
            }
        }
    }
}
