using ServiceApi.User.Bean;
using System.Collections.Generic;

namespace DrateZo.Pages.UserModule
{
    /// <summary>
    /// Orders the saved accounts for the login form: the last one logged in first.
    /// </summary>
    public class ComparAccount : IComparer<AccountBean>
    {
        public int Compare(AccountBean x, AccountBean y)
        {
            return y.LastLoginTime.CompareTo(x.LastLoginTime);
        }
    }
}
