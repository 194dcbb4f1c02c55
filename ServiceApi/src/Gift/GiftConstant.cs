/*
 * Holds the gift module's fixed codes as compile-time constants: animation sizes, fixed gift ids,
 * gift kinds, animation phase strings and picture file suffixes.
 */
using System;

namespace ServiceApi.Gift
{
    /// <summary>
    /// Because these are const, their values are copied into each assembly that uses them at
    /// compile time, so changing one means rebuilding those callers.
    /// </summary>
    public class GiftConstant
    {
        //礼物类型：小动画
        public const int SMALL_ANIMATION = 0;
        //礼物类型：大动画
        public const int BIG_ANIMATION = 1;

        //黑榜礼物图片的固定id
        public const int BLACK_TOP_GIFT_ID = 108;

        //免费礼物
        public const int FREE_FLOWER_ID = 8;
        //锤子
        public const int HAMMER_ID = 305;

        //普通礼物
        public const int NORMAL_GIFT = 0;
        //宝石礼物
        public const int GEMSTONE_GIFT = 1;
        // 动态显示礼物
        public const int GIFT_DYNAMIC_SHOW = 1;
        //求梦特效
        public const int DREAM_GIFT = 8;

        public const String GIFT_ANIMATION_START = "start";
        public const String GIFT_ANIMATION_FINISH = "finish";

        public const String SMALL_PIC_SUFFIX = "_0.xyp";
        public const String BIT_PIC_SUFFIX = ".xyp";
    }
}
