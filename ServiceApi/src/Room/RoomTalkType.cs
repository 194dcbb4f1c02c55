namespace ServiceApi.Room
{
    /// <summary>
    /// Integer codes that tag the kind of a room talk message; the values are compared against
    /// message type fields, so they must stay fixed once in use.
    /// </summary>
    public class RoomTalkType
    {
        public const int NORMAL = 1;

        /// <summary>
        /// Codes are not contiguous: 6 and 16 have no constant here, so do not assume every integer
        /// in the range has a meaning.
        /// </summary>
        public const int BLANK = 2;

        public const int GIFT = 3;

        public const int TYPE_PHOTO = 4;

        public const int TYPE_EMOJI = 5;

        /// <summary>
        /// 抢麦榜排序
        /// </summary>
        public const int ROOM_TALK_MESSAGE_TYPE_ORDER = 7;

        /// <summary>
        /// 口水战投票
        /// </summary>
        public const int EGG = 8;

        /// <summary>
        /// 口水战投票推送
        /// </summary>
        public const int EGG_NOTICE = 9;

        /// <summary>
        /// 口水战幸运抽奖推送
        /// </summary>
        public const int EGG_LUCK = 10;

        /// <summary>
        /// 关注
        /// </summary>
        public const int FOLLOW = 11;

        /// <summary>
        /// 亲密度升级提示
        /// </summary>
        public const int INTIMATE = 12;

        /// <summary>
        /// 亲密度增加麦位三人提示
        /// </summary>
        public const int INTIMATE_MIC = 13;

        /// <summary>
        /// 钻石会员每周提醒
        /// </summary>
        public const int TYPE_WEEK_NOTICE = 14;

        /// <summary>
        /// 房间进入xxx
        /// </summary>
        public const int ENTER_ROOM_EFFECT = 15;

        /// <summary>
        /// 黑金会员升级提示
        /// </summary>
        public const int BLACK_GOLD_PHOTO_TYPE = 17;


        /// <summary>
        /// 黑金全服推送
        /// </summary>
        public const int BLACK_GOLD_ALL_NOTICE = 18;

        /// <summary>
        /// 自由公频广播
        /// </summary>
        public const int MATE_CARD = 19;

        /// <summary>
        /// 发起投票
        /// </summary>
        public const int TYPE_VOTE = 20;

        /// <summary>
        /// 关注用户
        /// </summary>
        public const int FOLLOW_ENTER_ROOM = 21;

        /// <summary>
        /// 魔法礼物
        /// </summary>
        public const int MAGIC_GIFT = 22;

        /// <summary>
        /// 通知
        /// </summary>
        public const int NOTICE = 23;

        /// <summary>
        /// 邀请
        /// </summary>
        public const int INVITATION = 24;

        /// <summary>
        /// 公告
        /// </summary>
        public const int GLOBAL = 25;

        /// <summary>
        /// 房间接待推送
        /// </summary>
        public const int ROOM_RECEPTION= 26;

        /// <summary>
        /// 房间公告推送
        /// </summary>
        public const int ROOM_NOTICE = 27;

        /// <summary>
        /// 开启送龙珠活动
        /// </summary>
        public const int DRAGON_BALL = 28;

        /// <summary>
        /// 密友升级
        /// </summary>
        public const int INTIMATE_TIP = 29;

        /// <summary>
        /// 为你推荐公告
        /// </summary>
        public const int ROOMPATTERN = 30;

        /// <summary>
        /// 幸运抽奖活动
        /// </summary>
        public const int LUCKY_DRAW = 31;



        /// <summary>
        /// Sub-flag values for a talk message; 0 is the plain message, so an unset flag reads as
        /// normal talk.
        /// </summary>
        public class TalkFreeflag
        {
            /// <summary>
            /// 普通留言
            /// </summary>
            public const int FLAG_NORMAL_TALK = 0;

            /// <summary>
            /// 欢迎
            /// </summary>
            public const int FLAG_ENTER_ROOM_TIP = 1;

            /// <summary>
            /// 玩色子（礼物与之类似）
            /// </summary>
            public const int FLAG_PLAY_DICE = 2;

            /// <summary>
            /// 房间礼仪
            /// </summary>
            public const int FLAG_ROOM_RECEPTION = 3;

            /// <summary>
            /// 房主邀请
            /// </summary>
            public const int FLAG_OWNER_INVITE = 4;
        }

        /// <summary>
        /// Egg flags are negative, so they cannot collide with the non-negative TalkFreeflag
        /// values.
        /// </summary>
        public class EggFreeflag
        {
            /// <summary>
            /// 口水战每小时投票提示
            /// </summary>
            public const int EGG_FACTORY_FREE_FLAG_HOUR_NOTICE = -100;

            /// <summary>
            /// 口水战换位置投票提示
            /// </summary>
            public const int EGG_FACTORY_FREE_FLAG_SHIFT_NOTICE = -200;

            /// <summary>
            /// 口水战幸运抽奖促销推送
            /// </summary>
            public const int EGG_FACTORY_FREE_FLAG_LUCK_EGG_NOTICE = -300;


            /// <summary>
            /// 口水战幸运抽奖恭喜推送
            /// </summary>
            public const int EGG_FACTORY_FREE_FLAG_LUCK_PRIZE_NOTICE = -400;
        }
    }
}
