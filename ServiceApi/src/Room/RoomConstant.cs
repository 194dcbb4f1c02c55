/*
 * Groups shared room constants: a config key, rank kinds and periods, speak-mode labels, follow
 * sources, card kinds, mic actions and voting states.
 */
namespace ServiceApi.Room
{
    public class RoomConstant
    {
        //关键字定义
        public const string ROOM_CONFIG_KEY = "room_config_key";

        /// <summary>
        /// Values repeat across groups, so 1 means wealth rank, day rank, honest card, leave mic or
        /// voting depending on context; compare a value only against constants of the group it came
        /// from.
        /// </summary>
        public const int ROOM_WEALTH_RANK = 1;
        public const int ROOM_CHARM_RANK = 2;

        public const int ROOM_DAY_RANK = 1;
        public const int ROOM_WEEK_RANK = 2;
        public const int ROOM_TOTAL_RANK = 3;

        public const string MOUSE_LEFT_DOWN_SPEAK = "左键";
        public const string MOUSE_RIGHT_DOWN_SPEAK = "右键";
        public const string FREE_SPREAK = "自由发言";
        public const string FINISH_SPEAK = "松开结束说话";

        public const int SAY_HELLO_FOLLOW_TYPE = 1;//打招呼引起的关注
        public const int DEFAULT_FOLLOW_TYPE = 0;//默认类型

        /// <summary>
        /// 文字炸弹
        /// </summary>
        public const int HONEST_CARD = 1;

        /// <summary>
        /// 大嗨一起来
        /// </summary>
        public const int TOGATHER_FLY_CARD = 2;

        /// <summary>
        /// 真心大冒险
        /// </summary>
        public const int SEA_MOUTAIN_CARD = 3;

        /// <summary>
        /// 上麦
        /// </summary>
        public const int UPPER_MIC = 0;

        /// <summary>
        /// 下麦
        /// </summary>
        public const int LEAVE_MIC = 1;

        /// <summary>
        /// 投票
        /// </summary>
        public const int NO_VOTING_STARTED = 0;
        public const int VOTING = 1;
    }
}
