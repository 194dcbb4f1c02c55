namespace ServiceApi.User
{
    /// <summary>
    /// Keys of the user's saved settings (written from the callers).
    /// </summary>
    public class UserConstant
    {
        public const string TOKEN_FIELD = "User.Token";
        public const string ACCOUNT_LIST = "User.AccountList";
        public const string AGREE_AGREEMENT = "User.AgreeAgreement";
        public const string STARTED_POWER_ON_FIELD = "User.StartedPowerOn";
        public const string SAY_HELLO_QUICK_WORD = "User.SayHelloQuickWord";
        public const string LAST_QUICK_BUY_HAMMER_NUM = "User.LastQuickBuyHammerNum";
        public const string HALL_MOVE_LEFT = "User.HallMoveLeft";
        public const string HALL_MOVE_TOP = "User.HallMoveTop";
    }

    /// <summary>
    /// Log tags of the user jobs.
    /// </summary>
    public class UserLog
    {
        public const string LOGIN = "UserLogin";
    }
}
