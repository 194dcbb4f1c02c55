/*
 * Receives server pushes for broadcast-friend messages and the headline, and writes them into the
 * shared RadiofriendSession. startListen registers this object for two command ids. OnPush then
 * runs the matching handler on a thread-pool task and casts the message to the type that id
 * carries. Both handlers take one static lock, so pushes are applied one at a time across every
 * instance. Readers of the session collections don't take that lock.
 */
using LibCore.Network;
using Google.Protobuf;
using System.Collections.Generic;
using System;
using System.Linq;
using ServiceApi.Hall.bean;
using Log;

namespace ServiceImpl.Hall
{
    public class RadioFriendPush : IMarsPushObserver
    {
        ServiceImpl.Hall.BaseMgr.RadiofriendSession mRadioSession;
        /// <summary>
        /// Static, so all instances share one lock.
        /// </summary>
        static Object lockObj = new Object();
        private const string TAG = "RadioFriendPush_";
        public RadioFriendPush(ServiceImpl.Hall.BaseMgr.RadiofriendSession RadioSession)
        {
            this.mRadioSession = RadioSession;
        }

        /// <summary>
        /// RadioFriendService calls this only after StartRadioFriend has loaded the initial lists,
        /// so pushes are added on top of that snapshot.
        /// </summary>
        public void startListen()
        {
            MarsPushMgr.AddObserver(100141, this); //广播交友
            MarsPushMgr.AddObserver(100140, this);//交友头条
        }

        public void setHeadMsgPush(Pb.GetBFHeadlineRes message)
        {
            lock(lockObj)
            {
                // Fills the session's existing headline object field by field instead of creating
                // a new one.
                ServiceApi.Hall.bean.RadioFriendItem rfi = mRadioSession.getRadioHeadLine();

                rfi.Charm_level = message.Headline.CharmLevel;
                rfi.Broadcast_content = message.Headline.Content;
                rfi.Icon = ServiceApi.Utils.PathData.getHeadImgUrl(message.Headline.Icon, 4);
                rfi.Name = message.Headline.Name;
                rfi.Player_id = message.Headline.PlayerId;
                rfi.Sex = message.Headline.Sex;
                rfi.Wealth_level = message.Headline.WealthLevel;
                rfi.Protect_time = message.Headline.ProtectTime;
                rfi.Show_time = message.Headline.ShowTime;
                rfi.Gold = message.Headline.Gold;
                DateTime time = new DateTime();
                time = DateTime.Now.ToLocalTime(); //获取本地时间（将格林威治时间转换为本地时间）
                // Stores the receipt time as local ticks. DateTime.Now is already local, so
                // ToLocalTime leaves it unchanged.
                rfi.RadioHeadTiemd = time.Ticks;
                Log.L.info(TAG, "广播交友头条消息: " + rfi.Player_id + rfi.Broadcast_content);
            }
        }

        public void setRadioFriendMsgPush(Pb.BroadcastMakeFriend message)
        {
            lock (lockObj)
            {
                Log.L.debug(TAG, "广播交友消息1: " + message.PlayerId);
                ServiceApi.Hall.bean.RadioFriendItem rfi = new ServiceApi.Hall.bean.RadioFriendItem();
                rfi.Charm_level = message.CharmLevel;
                rfi.Broadcast_content = message.BroadcastContent;
                rfi.Icon = ServiceApi.Utils.PathData.getHeadImgUrl(message.Icon, 4);

                rfi.Id2 = message.Id2;
                rfi.Name = message.Name;
                rfi.Player_id = message.PlayerId;
                rfi.Room_id = message.RoomId;
                rfi.Sex = message.Sex;
                rfi.Wealth_level = message.WealthLevel;
                // InfoType 0 goes to the broadcast and hall lists, and InfoType 2 adds a gift
                // record. For any other value, rfi is built and then dropped, and only the logs
                // run.
                if (message.InfoType == 0)
                {
                    // Example: with 101 items, the ten oldest at the front are removed, leaving
                    // 91, and the add makes 92. The list therefore stays close to 100.
                    if (mRadioSession.getRadioFriendList().Count() > 100)
                    {
                        for (int i = 0; i < 10; i++)
                        {
                            mRadioSession.getRadioFriendList().RemoveAt(0);
                        }
                    }
                    mRadioSession.getRadioFriendList().Add(rfi);
                    mRadioSession.isRadioNew().IsNew = true;
                    if (mRadioSession.getHallRadioFriendList().Count() > 100)
                    {
                        for (int i = 0; i < 10; i++)
                        {
                            mRadioSession.getHallRadioFriendList().RemoveAt(0);
                        }
                    }
                    // Pos 1 messages go into the broadcast list but not the hall list.
                    // getRadioFriendList applies the same rule.
                    if (message.Pos != 1)
                        mRadioSession.getHallRadioFriendList().Add(rfi);
                }
                else if (message.InfoType == 2)
                {
                    if (message.Gift != null)
                    {
                        ServiceApi.Hall.bean.RadioGiftItem rgi = new ServiceApi.Hall.bean.RadioGiftItem(message.Gift);

                        // Gifts are inserted at index 0, so the list is newest first. Removing at
                        // 90 ten times deletes the old items at positions 90 to 99. Example: 101
                        // items become 91, with the old last item now at 90, and the insert makes
                        // 92.
                        if (mRadioSession.getRadioGiftList().Count() > 100)
                        {
                            for (int i = 0; i < 10; i++)
                            {
                                mRadioSession.getRadioGiftList().RemoveAt(90);
                            }
                        }
                        mRadioSession.getRadioGiftList().Insert(0, rgi);
                    }
                }
                Log.L.debug(TAG, "广播交友消息2: " + message.PlayerId);
            }

        }

        public void OnPush(int cmdID, IMessage message, IDictionary<string, string> opt)
        {
            // OnPush returns immediately and exceptions inside the task are not observed here. The
            // lock keeps two pushes from being applied at the same time, but the scheduler decides
            // which runs first. Other command ids do nothing.
            System.Threading.Tasks.Task.Run(() =>
            {
                switch (cmdID)
                {
                    case 100140:
                        setHeadMsgPush((Pb.GetBFHeadlineRes)message);
                        break;
                    case 100141:
                        setRadioFriendMsgPush((Pb.BroadcastMakeFriend)message);
                        break;
                }
            });
        }
    }
}
