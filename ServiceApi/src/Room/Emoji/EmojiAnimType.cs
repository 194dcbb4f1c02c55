/*
 * Selects how an emoji animation plays: normal, or a dice or dragon-ball rank or result variant.
 */
namespace ServiceApi.Room.Emoji
{
    public enum EmojiAnimType
    {
        // 普通播放
        Normal = 0,
        // 点数排行变更
        PlayDicRank = 1,
        // 演示骰子
        PlayDicRes = 2,
        // 龙珠排行变更
        DragonBallRank = 3,
        // 演示过龙珠
        DragonBallRes = 4,
    }
}
