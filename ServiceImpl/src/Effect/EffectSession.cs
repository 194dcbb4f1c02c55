/*
 * Owns one EffectInfo inside a private Data holder, which the constructor creates through Reset.
 * GetEffectInfo always returns that same instance, and Reset clears it instead of replacing it
 * when data already exists.
 */
using ServiceApi.Effect;

namespace ServiceImpl.Effect
{
    public class EffectSession : IEffectSession
    {
        // 会话数据
        private class Data
        {
            public EffectInfo effectInfo = new EffectInfo();
        }

        // 数据
        private Data data;

        // 构造
        public EffectSession()
        {
            // 初始化数据
            Reset();
        }

        // 重置
        private void Reset()
        {

            // 初始化数据
            if (this.data == null)
            {
                this.data = new Data();
            }
            else
            {
                this.data.effectInfo.Clear();
            }
        }

        #region Implement::IEffectSession

        public EffectInfo GetEffectInfo()
        {
            return this.data.effectInfo;
        }

        #endregion
    }
}
