/*
 * Holds a string key for the flag that marks a logout as an account switch; the constructor does
 * nothing.
 */
using System;

namespace ServiceApi.App
{
    public class AppConstant
    {
        /// <summary>
        /// 退出，一方是否是切换账号退出登陆
        /// </summary>
        public const String IsSwitchAccount = "IsSwitchAccount";

        public AppConstant()
        {
        }
    }

}
