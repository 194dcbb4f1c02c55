/*
 * Holds greeting state: system and user greeting lists as observable collections, a plain
 * dictionary and ArrayList of greeting contents, the greeted new-user list, reply flags and the
 * default greeting. Only the observable lists are returned by the getters and ticked by
 * SetSysDefaultWord.
 */
using ServiceApi.IM.BaseMgr;
using ServiceApi.IM.bean;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace ServiceImpl.IM.BaseMgr
{
    public class SayHelloSession : ISayHelloSession
    {
        /// <summary>
        /// Limit on custom greetings, set back to 3 on each reset.
        /// </summary>
        public int mMaxCustomSize { get; set; }

        public SayHelloCommonViewControlData mCommonControlData { get; set; }

        public Dictionary<int, string> mUserGreetContentList { get; set; } = new Dictionary<int, string>();

        private AsyncObservableCollection<QuickWordListItem> mAsyncObservableUserGreetContentList = new AsyncObservableCollection<QuickWordListItem>();

        public ArrayList mSysGreetContentList { get; set; } = new ArrayList();

        private AsyncObservableCollection<QuickWordListItem> mAsyncObservableSysGreetContentList = new AsyncObservableCollection<QuickWordListItem>();

        public string mSysDefaultWord { get; set; }

        public AsyncObservableCollection<BeGreetedNewUserItem> mNewUserList { get; set; } = new AsyncObservableCollection<BeGreetedNewUserItem>();

        public Dictionary<long, bool> mGreetReply { get; set; } = new Dictionary<long, bool>();

        public SayHelloSession()
        {
            // reset does not touch the control data, so it can run before that object is created.
            reset();
            mCommonControlData = new SayHelloCommonViewControlData();
        }

        public SayHelloCommonViewControlData getCommonControlData()
        {
            return mCommonControlData;
        }

        public AsyncObservableCollection<QuickWordListItem> getSysGreetContentList()
        {
            return mAsyncObservableSysGreetContentList;
        }

        public AsyncObservableCollection<QuickWordListItem> getUserGreetContentList()
        {
            return mAsyncObservableUserGreetContentList;
        }

        public AsyncObservableCollection<BeGreetedNewUserItem> getNewUserList()
        {
            return mNewUserList;
        }

        /// <summary>
        /// Clears both the observable and the plain greeting stores and restores the limit. The
        /// new-user list, reply flags, default word and control data are kept.
        /// </summary>
        public void reset()
        {
            ((System.Collections.ObjectModel.Collection<QuickWordListItem>)mAsyncObservableUserGreetContentList).Clear();
            ((System.Collections.ObjectModel.Collection<QuickWordListItem>)mAsyncObservableSysGreetContentList).Clear();
            mUserGreetContentList.Clear();
            mSysGreetContentList.Clear();
            mMaxCustomSize = 3;
        }

        /// <summary>
        /// The chosen greeting is the one ticked, in both lists, as the lists are built.
        /// </summary>
        public void SetSysDefaultWord(string str)
        {
            mSysDefaultWord = str;
            foreach (var item in mAsyncObservableSysGreetContentList.Concat(mAsyncObservableUserGreetContentList))
            {
                // Each item is ticked when its content equals str and unticked otherwise, and null
                // items are never ticked. A string that matches nothing clears every tick in both
                // lists.
                item.IsChecked = !item.IsNullItem && item.Content == str;
            }
        }

        public void ClearNewUserList()
        {
            ((System.Collections.ObjectModel.Collection<BeGreetedNewUserItem>)mNewUserList).Clear();
        }
    }
}
