/*
 * Keeps the list of remembered accounts. It loads them from a JSON string in settings into the
 * session's account dictionary, adds, replaces and removes entries, and writes the dictionary back
 * as JSON. It also listens on the event bus for icon and password changes of the logged-in master
 * and saves them into the current account.
 */
using System;
using System.Collections.Generic;
using LibCore;
using LibCoreUtils.Utils;
using ServiceApi.User;
using ServiceApi.User.Bean;
using ServiceApi.User.BaseMgr;
using ServiceApi.User.Event;
using ServiceApi.Utils;
using Stylet;

namespace ServiceImpl.User.basicMgr
{
    /// <summary>
    /// 用户管理器
    /// </summary>
    public class AccountManager : IAccountManager, IHandle<EventUser.MasterIconChange>, IHandle<EventUser.MasterPasswordChange>
    {
        private UserSession mUserSession;

        public AccountManager(UserSession userSession)
        {
            mUserSession = userSession;
            // The subscription starts as soon as the object is built and lasts until UnRegistEvent
            // is called.
            EventBus.Subscribe(this);
        }

        public void UnRegistEvent()
        {
            EventBus.UnSubscribe(this);
        }

        /// <summary>
        /// 账户列表
        /// </summary>
        public String AccountList
        {
            // Returns an empty string when no list has been saved yet.
            get => CoreValue.Instance.CoreSettings.GetStringValue(UserConstant.ACCOUNT_LIST, "");
            set => CoreValue.Instance.CoreSettings.SetStringValue(UserConstant.ACCOUNT_LIST, value);
        }

        /// <summary>
        /// 查询出所有帐号
        /// 转换成保存名称和密码
        /// </summary>
        public void InitAccountDic()
        {
            var accountList = AccountList;
            // With no saved list, the session dictionary is left unchanged.
            if (!string.IsNullOrEmpty(accountList))
            {
                var dic = JsonUtils.DecodeObj<Dictionary<string, AccountBean>>(accountList);
                foreach (var accountBean in dic)
                {
                    mUserSession.GetAccountDic().Add(accountBean.Key, accountBean.Value);
                }
            }
        }

        /// <summary>
        /// 保存账户到字符串
        /// </summary>
        /// <param name="account"></param>
        public void AddAccount(AccountBean account)
        {
            // Accounts without an id are ignored, because the id is the dictionary key.
            if (account == null || string.IsNullOrEmpty(account.AccountId))
            {
                return;
            }

            // Records the login type of the account being added, even when that account is already
            // present.
            mUserSession.CurrentLoginType = account.LoginType;
            if (!mUserSession.GetAccountDic().ContainsKey(account.AccountId))
            {
                mUserSession.GetAccountDic().Add(account.AccountId, account);
            }
            else
            {
                // An existing entry under the same id is replaced by the new object.
                mUserSession.GetAccountDic().Remove(account.AccountId);
                mUserSession.GetAccountDic().Add(account.AccountId, account);
            }

            // A THIRD login is kept in memory, but adding it does not trigger a write to settings.
            if (mUserSession.CurrentLoginType != (int)ServiceApi.User.LoginType.THIRD)
            {
                AccountList = JsonUtils.Encode(mUserSession.GetAccountDic());
            }
        }

        // 删除还保存的帐号
        public void removeAccount(string id)
        {
            if (mUserSession.GetAccountDic().ContainsKey(id))
            {
                mUserSession.GetAccountDic().Remove(id);
            }

            // Settings are rewritten even when the id was not present.
            AccountList = JsonUtils.Encode(mUserSession.GetAccountDic());
        }

        public void Handle(EventUser.MasterIconChange message)
        {
            // Rebuilds the stored icon URL from the master profile's icon through PathData, then
            // saves the account again.
            mUserSession.GetCurrentAccount().Icon =
                PathData.getHeadImgUrl(((UserBean)mUserSession.GetMasterProfile()).Icon, 0);
            AddAccount(mUserSession.GetCurrentAccount());
        }

        public void Handle(EventUser.MasterPasswordChange message)
        {
            // If the current account holds no password, the new password is not stored.
            if (String.IsNullOrEmpty(mUserSession.GetCurrentAccount().Password))
            {
                return;
            }

            mUserSession.GetCurrentAccount().Password = message.Password;
            AddAccount(mUserSession.GetCurrentAccount());
        }
    }
}
