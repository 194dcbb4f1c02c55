/*
 * Paired getter and setter flags for noise suppression (ANS), automatic gain (AGC) and echo
 * cancellation (AEC).
 */
namespace ServiceApi.Live
{
    /// <summary>
    /// 音频引
    /// </summary>
    public interface ILiveSetting
    {
        //检查是否需要打开降噪
        bool IsOpenANS();
        void SetANSFlag(bool open);
        //自动增益
        bool IsOpenAGC();
        void SetAGCFlag(bool open);
        //回声消除
        bool IsOpenAEC();
        void SetAECFlag(bool open);
    }
}
