/*
 * Greeting state exposed as observable lists of user and system quick phrases and newly greeting
 * users, plus shared view-control data.
 */
using ServiceApi.IM.bean;

namespace ServiceApi.IM.BaseMgr
{
    public interface ISayHelloSession
    {
        AsyncObservableCollection<QuickWordListItem> getUserGreetContentList();
        AsyncObservableCollection<QuickWordListItem> getSysGreetContentList();

        AsyncObservableCollection<BeGreetedNewUserItem> getNewUserList();

        SayHelloCommonViewControlData getCommonControlData();

        void SetSysDefaultWord(string str);

        void ClearNewUserList();
    }

    /// <summary>
    /// Explicit values fix system phrases at 0 and user phrases at 1.
    /// </summary>
    public enum QuickWordType
    {
        //系统
        SysQuickWord=0,
        //用户
        UserQuickWord=1,
    }
}
