/*
 * Provides sound-name lookup and the TmgVoiceType voice-changer enum.
 */
namespace ServiceApi.Live
{
    public interface ISoundConst
    {
        string[] getSoundNames();
    }

    /// <summary>
    /// Values run from 0 to 12 with no gaps, so each value can index a 13-entry array.
    /// </summary>
    public enum TmgVoiceType
    {
        /// 原声
        ITMG_VOICE_TYPE_ORIGINAL_SOUND = 0,
        /// 萝莉
        ITMG_VOICE_TYPE_LOLITA = 1,
        /// 大叔
        ITMG_VOICE_TYPE_UNCLE = 2,
        ITMG_VOICE_TYPE_ANGIBLE = 3,
        /// 死肥仔
        ITMG_VOICE_TYPE_DEAD_FATBOY = 4,
        /// 重金属
        ITMG_VOICE_TYPE_HEAVY_MENTA = 5,
        /// 方言
        ITMG_VOICE_TYPE_DIALECT = 6,
        /// 感冒
        ITMG_VOICE_TYPE_INFLUENZA = 7,
        /// 困兽
        ITMG_VOICE_TYPE_CAGED_ANIMAL = 8,
        /// 重机器
        ITMG_VOICE_TYPE_HEAVY_MACHINE = 9,
        /// 强电流
        ITMG_VOICE_TYPE_STRONG_CURRENT = 10,
        /// 幼儿园
        ITMG_VOICE_TYPE_KINDER_GARTEN = 11,
        /// 黄
        ITMG_VOICE_TYPE_HUANG = 12,
    }
}
