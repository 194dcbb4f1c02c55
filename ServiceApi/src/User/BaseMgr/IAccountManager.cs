using ServiceApi.User.Bean;

namespace ServiceApi.User.BaseMgr
{
    /// <summary>
    /// Edits the saved account dictionary. InitAccountDic loads it.
    /// </summary>
    public interface IAccountManager
    {
        //添加账户
        void AddAccount(AccountBean account);

        /// <summary>
        /// 移除账户
        /// </summary>
        /// <param name="id"></param>
        void removeAccount(string id);

        /// <summary>
        /// 初始化账户
        /// </summary>
        void InitAccountDic();
    }
}
