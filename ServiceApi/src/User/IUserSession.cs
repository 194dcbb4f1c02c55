/*
 * Exposes the logged-in user's profile, flag info, current token, current account and all saved
 * accounts. The saved accounts are held in a Dictionary keyed by string. It also has a settable
 * new-user flag.
 */
using ServiceApi.User.Bean;
using System.Collections.Generic;

namespace ServiceApi.User
{
    public interface IUserSession
    {
        //获取用户信息
        MasterProfile GetMasterProfile();

        //获取是否登过游戏标识
        FlagInfo GetFlagInfo();

        //获取账户列表
        Dictionary<string, AccountBean> GetAccountDic();

        //获取当前的Token
        string getToken();

        // 0肯定已经登录过游戏 1还没有
        void SetIsNew(bool is_new);

        //判断是不是自己
        bool isSelf(long playerId); 

        //获取当前的账户信息
        AccountBean GetCurrentAccount();

        //获取新老用户
        bool IsNew();
    }
}
