using System.Threading.Tasks;
using ServiceApi.User.Bean;
using ServiceApi.User.Event;
using LibCore.Network;
using LibCore.Service;

namespace ServiceApi.User
{
    /// <summary>
    /// Login flow. requestToken obtains a token and LongLogin opens the persistent connection with
    /// it.
    /// </summary>
    public interface ILoginManager
    {
        /// <summary>
        /// 登录测试
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        Task<NetworkError> LoginTest(string name);

        /// <summary>
        /// 请求token
        /// </summary>
        /// <param name="loginType"></param>
        /// <param name="id"></param>
        /// <param name="password"></param>
        /// <param name="isSave"></param>
        /// <param name="isAutoLogin"></param>
        /// <returns></returns>
        Task<NetworkError> requestToken(int loginType, string id, string password, bool isSave, bool isAutoLogin);

        /// <summary>
        /// 获取三方手机号
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        Task<NetworkError> GetBindPhoneIds(string token);

        /// <summary>
        /// 创建新的账户 用于创建账户
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        Task<NetworkError> CreateNewToken(long id);

        /// <summary>
        /// 长链接
        /// </summary>
        /// <returns></returns>
        Task<NetworkError> LongLogin(string token);

        /// <summary>
        /// 注销
        /// </summary>
        void Logout();

        /// <summary>
        /// 重置密码
        /// </summary>
        /// <param name="password"></param>
        /// <returns></returns>
        Task<NetworkError> ResetPsw(string password);
    }
}
