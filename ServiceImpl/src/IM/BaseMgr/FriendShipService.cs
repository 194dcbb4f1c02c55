/*
 * Keeps the session's black, focus and friend lists in step with the server and with push
 * messages. At login, each of the three getXFromServer methods clears one list, refills it from a
 * FriendList request and sorts it. DispatchLoadFinish publishes LoadFriendFinish after the third
 * of these calls ends. Once startListen has registered this object, OnPush routes relationship,
 * online and room pushes to handlers that update a matching FriendItem and move it within its
 * list. modifyFriendShip sends the user's own change and moves the returned item between lists by
 * its new type. The lists live in the shared IMSession; this class keeps only the load counter and
 * a test index.
 */
using Google.Protobuf;
using LibCore;
using LibCore.Network;
using LibCore.Service;
using Pb;
using Protocol.Api.UserStatus;
using ServiceApi.IM;
using ServiceApi.IM.BaseMgr;
using ServiceApi.IM.bean;
using ServiceApi.IM.Event;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ServiceImpl.IM.BaseMgr
{
    public class FriendShipService : IFriendShipService, IMarsPushObserver
    {
        /// <summary>
        /// Counts finished list loads for DispatchLoadFinish. IMService.onLogout sets it back to 0
        /// so the next login can publish again.
        /// </summary>
        public int LoadListTimes = 0;

        private const string TAG = "IMService_FriendShipService";
        private IMSession mImSession;

        public FriendShipService(IMSession imSession)
        {
            mImSession = imSession;
        }

        //type -1 黑名单 type 1 关注列表 type 2 好友列表
        public async void getBlackListFromServer(FriendType type)
        {
            ((System.Collections.ObjectModel.Collection<FriendItem>)mImSession.getBlackList()).Clear();
            // The list is cleared before the request, so it is empty while the request is awaited
            // and stays empty after a failed request. The method is async void, so the caller
            // cannot await it.
            NetworkResult<FriendListRes> data = await new FriendList(new FriendListReq()
            {
                Type = type
            }).Execute<FriendListRes>();
            // A failed request still falls through to DispatchLoadFinish, so it counts toward the
            // three loads.
            if (data.IsSuccess)
                paramsListResult(data.Response, mImSession.getBlackList());
            DispatchLoadFinish();
        }


        //获取自己关注的列表
        public async void getFocusListFromServer(FriendType type)
        {
            ((ICollection<FriendItem>)mImSession.getFocusList()).Clear();
            NetworkResult<FriendListRes> data = await new FriendList(new FriendListReq()
            {
                Type = type
            }).Execute<FriendListRes>();
            if (data.IsSuccess)
                paramsListResult(data.Response, mImSession.getFocusList());
            DispatchLoadFinish();
        }

        //获取自己好友列表
        public async void getFriendListFromServer(FriendType type)
        {
            ((ICollection<FriendItem>)mImSession.getFriendList()).Clear();
            NetworkResult<FriendListRes> data = await new FriendList(new FriendListReq()
            {
                Type = type
            }).Execute<FriendListRes>();
            if (data.IsSuccess)
                paramsListResult(data.Response, mImSession.getFriendList());
            DispatchLoadFinish();
        }

        private void DispatchLoadFinish()
        {
            // Publishes LoadFriendFinish only on the third call since the counter was last reset.
            // IMService.onLogin starts all three loads, so the event fires when the last of them
            // ends, in whatever order they finish. A fourth call makes the count 4 and publishes
            // nothing.
            ++LoadListTimes;
            if (LoadListTimes != 3)
                return;
            EventBus.Publish(new EventIM.LoadFriendFinish());
        }

        //监听
        public void startListen()
        {
            // Command 0 is registered too, and OnPush only logs it. stopListen must remove the
            // same four ids.
            MarsPushMgr.AddObserver(200103, this);
            MarsPushMgr.AddObserver(200105, this);
            MarsPushMgr.AddObserver(200104, this);
            MarsPushMgr.AddObserver(0, this);
        }

        //取消监听
        public void stopListen()
        {
            MarsPushMgr.DelObserver(200103, this);
            MarsPushMgr.DelObserver(200105, this);
            MarsPushMgr.DelObserver(200104, this);
            MarsPushMgr.DelObserver(0, this);
        }

        public void OnPush(int cmdID, IMessage message, IDictionary<string, string> opt)
        {
            // Each case casts the message to the type that its command carries. Any other id falls
            // through with no action.
            switch (cmdID)
            {
                case 0:
                    Log.L.debug(TAG, "onPush None200 " + message);
                    break;
                case 200103:
                    Friender message1 = (Friender)message;
                    Log.L.debug(TAG, "onPush OperCmdId " + (object)message1);
                    friendShipBeChange(message1);
                    break;
                case 200104:
                    Friender message2 = (Friender)message;
                    Log.L.debug(TAG, "onPush OnlineCmdId " + (object)message2);
                    friendOnLinePush(message2);
                    break;
                case 200105:
                    RoomNotice message3 = (RoomNotice)message;
                    Log.L.debug(TAG, "onPush EnterRoom " + (object)message3);
                    enterRoomPush(message3);
                    break;
            }
        }

        //如果是关注丢到好友
        private void focuse2friend(Friender f)
        {
            // The event goes out before the lookup, so it is published even when the user is not
            // in the focus list. A matching item is refreshed from the push and appended to the
            // friend list without re-sorting.
            EventBus.Publish(new EventIM.FocusInRoomChatEvent(true, (long)f.Id, f.Name));
            for (int index = 0; index < mImSession.getFocusList().Count; ++index)
            {
                FriendItem friendItem = mImSession.getFocusList()[index];
                if (friendItem.Id == (long)f.Id)
                {
                    frienderTranslate(f, friendItem);
                    mImSession.getFocusList().Remove(friendItem);
                    mImSession.getFriendList().Add(friendItem);
                }
            }
        }

        //如果不是关注丢到关注
        private void friend2focuse(Friender f)
        {
            // The reverse of focuse2friend: a friend-list item with the pushed id is refreshed and
            // appended to the focus list. Both Unfollow and Block pushes end up here.
            for (int index = 0; index < mImSession.getFriendList().Count; ++index)
            {
                FriendItem friendItem = mImSession.getFriendList()[index];
                if (friendItem.Id == (long)f.Id)
                {
                    frienderTranslate(f, friendItem);
                    mImSession.getFriendList().Remove(friendItem);
                    mImSession.getFocusList().Add(friendItem);
                }
            }
        }

        /// <summary>
        /// Matches by Id only, so f can be a new FriendItem built from a server reply rather than
        /// the instance held in the list.
        /// </summary>
        private void removeAtFriend(FriendItem f)
        {
            for (int index = 0; index < mImSession.getFriendList().Count; ++index)
            {
                FriendItem friendItem = mImSession.getFriendList()[index];
                if (friendItem.Id == f.Id)
                    mImSession.getFriendList().Remove(friendItem);
            }
        }

        /// <summary>
        /// Same Id match as removeAtFriend, applied to the black list.
        /// </summary>
        private void removeAtBlock(FriendItem f)
        {
            for (int index = 0; index < mImSession.getBlackList().Count; ++index)
            {
                FriendItem friendItem = mImSession.getBlackList()[index];
                if (friendItem.Id == f.Id)
                    mImSession.getBlackList().Remove(friendItem);
            }
        }

        /// <summary>
        /// Same Id match as removeAtFriend, applied to the focus list.
        /// </summary>
        private void removeAtFocuse(FriendItem f)
        {
            for (int index = 0; index < mImSession.getFocusList().Count; ++index)
            {
                FriendItem friendItem = mImSession.getFocusList()[index];
                if (friendItem.Id == f.Id)
                    mImSession.getFocusList().Remove(friendItem);
            }
        }

        //好友关系变化推送
        private void friendShipBeChange(Friender f)
        {
            Log.L.debug(TAG, " push Friender = " + f.ToString());
            // OperType values other than Follow, Unfollow and Block are only logged.
            switch ((OperType)f.OperType)
            {
                case OperType.Follow:
                    Log.L.debug(TAG, " push Friender OperType.Follow");
                    focuse2friend(f);
                    break;
                case OperType.Unfollow:
                    Log.L.debug(TAG, " push Friender OperType.Unfollow");
                    friend2focuse(f);
                    break;
                case OperType.Block:
                    Log.L.debug(TAG, " push Friender OperType.Block");
                    friend2focuse(f);
                    break;
            }
        }

        //进入房间推送
        private void enterRoomPush(RoomNotice notice)
        {
            FriendItem friendItem1 = null;
            bool isInFriendList = false;
            // The focus list is searched first. isInFriendList becomes true whenever that search
            // fails, even if the friend list has no match either; in that case the push is
            // dropped.
            friendItem1 = mImSession.GetFriendItemInFocusList((long)notice.PlayerId);
            if (friendItem1 == null)
            {
                isInFriendList = true;
                friendItem1 = mImSession.GetFriendItemInFriendList((long)notice.PlayerId);
            }
            if (friendItem1 == null)
                return;
            friendItem1.RoomId = (long)notice.RoomId;
            // A RoomId of 0 means not in a room; any other id marks the item as in a room.
            friendItem1.IsInRoom = (notice.RoomId == 0 ? 0 : 1) != 0;
            SortPush(false, isInFriendList, friendItem1);
        }

        //在线推送
        private void friendOnLinePush(Friender friender)
        {
            FriendItem friendItem1 = null;
            bool isInFriendList = false;
            friendItem1 = mImSession.GetFriendItemInFocusList((long)friender.Id);
            if (friendItem1 == null)
            {
                isInFriendList = true;
                friendItem1 = mImSession.GetFriendItemInFriendList((long)friender.Id);
            }
            // An offline push clears the room state of a conversation with that user even when the
            // user is in neither list, and RoomChangeInChatEvent tells the chat.
            if (!friender.Online && mImSession.GetConversationInConvList("" + friender.Id) is Conversation convInConvList)
            {
                convInConvList.friendItem.RoomId = 0L;
                convInConvList.friendItem.IsInRoom = false;
                EventBus.Publish(new EventIM.RoomChangeInChatEvent(convInConvList));
            }
            if (friendItem1 == null)
                return;
            // frienderTranslate overwrites the found instance in place, so friendItem2 is the
            // object the list holds and IndexOf in onLineMove can find it.
            FriendItem friendItem2 = frienderTranslate(friender, friendItem1);
            SortPush(true, isInFriendList, friendItem2);
        }

        //更改备注名
        public void modifyFriendName(long id, string alias)
        {
            FriendAliasReq aliasReq = new FriendAliasReq();
            aliasReq.Id = (ulong)id;
            aliasReq.Name = alias;
        }

        /// <summary>
        /// Sends the operation and, on success, updates the lists by the relationship type the
        /// server returns rather than by the requested operation. The NetworkError is returned on
        /// both success and failure.
        /// </summary>
        public async Task<NetworkError> modifyFriendShip(long id, OperType type)
        {
            NetworkResult<FriendOperRes> data = await new FriendOper(new FriendOperReq()
            {
                Id = (ulong)id,
                Oper = type
            }).Execute<FriendOperRes>();
            if (data.IsSuccess)
            {
                Friender friend = data.Response.Friend;
                FriendItem item = frienderTranslate(friend, new FriendItem());
                switch ((FriendType)friend.Type)
                {
                    // A ban removes the user from the focus and friend lists and appends it to the
                    // black list without sorting.
                    case FriendType.FtBan:
                        removeAtFocuse(item);
                        removeAtFriend(item);
                        mImSession.getBlackList().Add(item);
                        break;
                    case FriendType.FtStranger:
                        removeAtBlock(item);
                        removeAtFocuse(item);
                        removeAtFriend(item);
                        break;
                    // A follow appends to the focus list and re-sorts it; the friend list is not
                    // touched.
                    case FriendType.FtFollow:
                        removeAtBlock(item);
                        mImSession.getFocusList().Add(item);
                        Sort(mImSession.getFocusList());
                        break;
                    case FriendType.FtFriend:
                        removeAtBlock(item);
                        removeAtFocuse(item);
                        mImSession.getFriendList().Add(item);
                        Sort(mImSession.getFriendList());
                        break;
                }
                // Follow also informs the room chat, passing false as the first argument where the
                // push path in focuse2friend passes true.
                if (type == OperType.Follow)
                    EventBus.Publish(new EventIM.FocusInRoomChatEvent(false, (long)friend.Id, friend.Name));
                EventBus.Publish(new EventIM.ModifyFriendShipEvent(type, friend));
            }
            return data.Error;
        }

        /// <summary>
        /// Appends to tagList, so callers clear it first, then returns the same list after sorting
        /// it.
        /// </summary>
        private AsyncObservableCollection<FriendItem> paramsListResult(FriendListRes result, AsyncObservableCollection<FriendItem> tagList)
        {
            foreach (Friender friend in result.List)
            {
                FriendItem friendItem = frienderTranslate(friend, new FriendItem());
                tagList.Add(friendItem);
            }
            Sort(tagList);
            return tagList;
        }

        /// <summary>
        /// Fills item from the protocol object and returns the same instance, so it serves both for
        /// new items and for refreshing items already in a list.
        /// </summary>
        private FriendItem frienderTranslate(Friender f, FriendItem item)
        {
            item.Id = (long)f.Id;
            item.Name = f.Name;
            item.Head = f.Icon;
            // A null or empty signature is replaced by a default line built from the product name.
            item.Sign = string.IsNullOrEmpty(f.Signature) ? "开黑交友，来" + CoreValue.Instance.ProductName + "哦~" : f.Signature;
            item.RoomId = (long)f.RoomId;
            item.IsInRoom = (f.RoomId == 0 ? 0 : 1) != 0;
            item.IsOnLine = f.Online;
            item.Sex = f.Sex;
            item.Alias = f.Alias;
            return item;
        }

        //排序推送
        private void SortPush(bool isOnLinePush, bool isInFriendList, FriendItem item)
        {
            // The list is chosen by where enterRoomPush or friendOnLinePush found the item, and
            // the move rule by the kind of push.
            if (isOnLinePush)
            {
                if (!isInFriendList)
                    onLineMove(mImSession.getFocusList(), item);
                else
                    onLineMove(mImSession.getFriendList(), item);
            }
            else if (!isInFriendList)
                onEnterRoomMove(mImSession.getFocusList(), item);
            else
                onEnterRoomMove(mImSession.getFriendList(), item);
        }

        //修改在线状态移动位置
        private void onLineMove(AsyncObservableCollection<FriendItem> list, FriendItem item)
        {
            // Offline items go to the end. An online item moves up to the first offline item
            // before it, which places it at the end of the online block: in [A on, B off, C off, D
            // on], D at index 3 finds B at 1, giving [A, D, B, C]. If nothing before it is
            // offline, it stays.
            int index1 = list.IndexOf(item);
            if (!item.IsOnLine)
            {
                list.Move(index1, list.Count - 1);
            }
            else
            {
                for (int index2 = 0; index2 < index1; ++index2)
                {
                    if (!list[index2].IsOnLine)
                    {
                        if (index1 != index2)
                            list.Move(index1, index2);
                        break;
                    }
                }
            }
        }

        //修改进入房间移动位置
        private void onEnterRoomMove(AsyncObservableCollection<FriendItem> list, FriendItem item)
        {
            // Entering a room moves the item to the top. Leaving moves it just past the remaining
            // in-room items: in [A in, B just left, C in, D out], B at 1 sees C in a room, finds D
            // at 3 and moves to 2, giving [A, C, B, D]. It stays put if the next item is not in a
            // room or every later item is.
            int index = list.IndexOf(item);
            if (item.IsInRoom)
            {
                list.Move(index, 0);
            }
            else
            {
                if (index + 1 >= list.Count || !list[index + 1].IsInRoom)
                    return;
                for (int index1 = index + 1; index1 < list.Count; ++index1)
                {
                    if (!list[index1].IsInRoom)
                    {
                        list.Move(index, index1 - 1);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Each pass moves matching items to index 0, and items after the moved one keep their
        /// indexes, so the scan continues correctly. The in-room pass runs last, so in-room items
        /// come first, then online items, then the rest. Example: [A in a room but offline, B
        /// online, C offline] becomes [B, A, C] after the first pass and [A, B, C] after the
        /// second.
        /// </summary>
        public void Sort(AsyncObservableCollection<FriendItem> List)
        {
            for (int index = 0; index < List.Count; ++index)
            {
                if (List[index].IsOnLine)
                {
                    List.Move(index, 0);
                }
            }
            for (int index = 0; index < List.Count; ++index)
            {
                if (List[index].IsInRoom)
                {
                    List.Move(index, 0);
                }
            }
        }

        #region  测试方法
        /// <summary>
        /// Position of the test driver within the focus list.
        /// </summary>
        int i = 0;

        /// <summary>
        /// Test driver: each tick steps to the next focus-list item, wrapping to 0 past the end,
        /// toggles its room state through a built RoomNotice and flips its online flag. The counter
        /// is incremented first, so the first tick uses index 1, and the focus list must not be
        /// empty.
        /// </summary>
        public void Timer_Tick(object sender, EventArgs e)
        {
            ++i;
            int index = i;
            if (index > mImSession.getFocusList().Count - 1)
            {
                index = 0;
                i = 0;
            }
            RoomNotice notice = new RoomNotice();
            notice.PlayerId = (ulong)mImSession.getFocusList()[index].Id;
            if (mImSession.getFocusList()[index].RoomId == 0L)
                notice.RoomId = 1000150;
            else
                notice.RoomId = 0;
            enterRoomPush(notice);
            testOnLinePush(index);
        }

        public void testOnLinePush(int j)
        {
            FriendItem friendItem = mImSession.getFocusList()[j];
            friendItem.IsOnLine = !friendItem.IsOnLine;
            // Flips the flag directly and reuses onLineMove, without a Friender push.
            onLineMove(mImSession.getFocusList(), friendItem);
        }
        #endregion
    }
}
