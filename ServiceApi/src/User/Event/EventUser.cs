/*
 * Nested payload classes hold the data for user-side notifications. Some carry values set once
 * through their constructors, while others carry nothing, so their type alone is the signal. No
 * class here sends or handles them.
 */
using Pb;

namespace ServiceApi.User.Event
{
    public class EventUser
    {
        public EventUser() { }

        public class LongLoginPush
        {
            public int Code { get; set; }
            public string ErrorMsg { get; set; }
            /// <summary>
            /// Stores both arguments unchanged, with no check on the code's range or on a null
            /// message.
            /// </summary>
            public LongLoginPush(int errorCode, string errorMsg)
            {
                Code = errorCode;
                ErrorMsg = errorMsg;
            }
        }

        public class LoginFromThirdPart
        {
            public string Token { get; }
            public bool IsNew { get; }
            /// <summary>
            /// Token and IsNew are get-only, so they are fixed once constructed.
            /// </summary>
            public LoginFromThirdPart(string token, bool is_new)
            {
                Token = token;
                IsNew = is_new;
            }
        }


        public class MasterIconChange
        {
            public MasterIconChange() { }
        }

        public class PhoneChange
        {
            public PhoneChange() { }
        }

        public class MasterPasswordChange
        {
            /// <summary>
            /// A public field rather than a property, so it can be reassigned after construction.
            /// </summary>
            public string Password;
            public MasterPasswordChange(string psw)
            {
                Password = psw;
            }
        }

        public class VelveVikUploadCompletedEvent
        {
            public VelveVikUploadCompletedEvent() { }
        }

        /// <summary>
        /// 绑定手机时通知
        /// </summary>
        public class BindingPhone
        {
            public BindingPhone()
            {
            }
        }
        public class SelectAccountToLogin
        {
            private BindPhonePlayer[] AccountList;
            /// <summary>
            /// Keeps the caller's array reference rather than a copy. GetAccountList returns that
            /// same array, so element changes made by either side show on both. A null list is
            /// stored as given.
            /// </summary>
            public SelectAccountToLogin(BindPhonePlayer[] list)
            {
                AccountList = list;
            }
            public BindPhonePlayer[] GetAccountList()
            {
                return AccountList;
            }
        }

        /// <summary>
        /// 长连接登录结束了
        /// </summary>
        public class LongLoginEnd
        {
            public LongLoginEnd() { }
        }

    }
}
