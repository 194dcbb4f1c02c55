namespace ServiceApi.User
{
    /// <summary>
    /// Keys of the user's values kept in the core settings.
    /// </summary>
    public class UserConstant
    {
        public const string TOKEN_FIELD = "user_token";
        public const string ACCOUNT_LIST = "user_account_list";
        public const string AGREE_AGREEMENT = "user_agree_agreement";
        public const string STARTED_POWER_ON_FIELD = "user_started_power_on";
        public const string SAY_HELLO_QUICK_WORD = "user_say_hello_quick_word";
        public const string LAST_QUICK_BUY_HAMMER_NUM = "user_last_quick_buy_hammer_num";
        public const string HALL_MOVE_LEFT = "user_hall_move_left";
        public const string HALL_MOVE_TOP = "user_hall_move_top";
    }
}

namespace ServiceApi.User
{
    /// <summary>
    /// Log tags of the user jobs.
    /// </summary>
    public class UserLog
    {
        public const string LOGIN = "UserLogin";
    }
}
