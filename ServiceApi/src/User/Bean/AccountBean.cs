using System.Collections.Generic;

namespace ServiceApi.User.Bean
{
    /// <summary>
    /// An account saved on this machine for the login form (stored as JSON, keyed by AccountId).
    /// </summary>
    public class AccountBean
    {
        /// <summary>1 guest, 2 phone, as LoginManager.LoginType.</summary>
        public int LoginType { get; set; }
        public string AccountId { get; set; }
        public string Password { get; set; }
        public string Icon { get; set; }
        public bool IsAutoLogin { get; set; }
        public bool IsAgreeAgreement { get; set; }
        /// <summary>Seconds since 1970 of the last login with this account.</summary>
        public long LastLoginTime { get; set; }
    }

    /// <summary>
    /// Orders saved accounts for the login form: the most recently used first.
    /// </summary>
    public class ComparAccount : IComparer<AccountBean>
    {
        public int Compare(AccountBean x, AccountBean y)
        {
            return y.LastLoginTime.CompareTo(x.LastLoginTime);
        }
    }
}
