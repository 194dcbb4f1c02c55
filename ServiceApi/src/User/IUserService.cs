using ServiceApi.User.BaseMgr;
using LibCore.Service;

namespace ServiceApi.User
{
    /// <summary>
    /// Entry point to the user-side managers. isLogined reports login state.
    /// </summary>
    public interface IUserService : IXService
    {
        /// <summary>
        /// 获取用户会话
        /// </summary>
        /// <returns></returns>
        IUserSession getUserSession();

        /// <summary>
        /// 获取账户
        /// </summary>
        /// <returns></returns>
        IAccountManager getAccountManager();

        /// <summary>
        /// 获取登录管理
        /// </summary>
        /// <returns></returns>
        ILoginManager getLoginManager();

        /// <summary>
        /// 获取个人资料
        /// </summary>
        /// <returns></returns>
        IProfileManager getProfileManager();

        /// <summary>
        /// 获取反馈
        /// </summary>
        /// <returns></returns>
        IFeedBackService getFeedBackService();

        /// <summary>
        /// 是否登录
        /// </summary>
        /// <returns></returns>
        bool isLogined();
    }
}
