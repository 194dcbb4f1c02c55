/*
 * Subscribes to a fixed set of push command ids and routes each incoming push through OnPush.
 * startListen must run before any push arrives, and stopListen removes the same ids. A push about
 * the logged-in player updates the session's master profile or flag info, and the message is then
 * republished on the event bus. Ids 501001 to 501003 instead publish a LongLoginPush event and
 * return without republishing; 501001 also logs out first.
 */
using System.Collections.Generic;
using Google.Protobuf;
using LibCore;
using LibCore.Network;
using Pb;
using ServiceApi.User.Event;

namespace ServiceImpl.User.basicMgr
{
    /// <summary>
    /// Player pushes. A change of the logged-in player is written into the master profile; every
    /// player push goes on the event bus for the room lists. A relogin elsewhere logs out.
    /// </summary>
    public class UserPush : IMarsPushObserver
    {
        /// <summary>
        /// The ids registered and removed as a set. 500008 and 501xxx aside, each id has a case in
        /// OnPush, and 500008 is only republished.
        /// </summary>
        private static readonly int[] CMD_IDS = { 500004, 500006, 500007, 500008, 500009, 500010, 500012, 501001, 501002, 501003 };

        private UserSession mSession;
        private LoginManager mLoginManager;

        public UserPush(UserSession session, LoginManager loginManager)
        {
            mSession = session;
            mLoginManager = loginManager;
        }

        public void startListen()
        {
            foreach (var id in CMD_IDS)
            {
                MarsPushMgr.AddObserver(id, this);
            }
        }

        public void stopListen()
        {
            foreach (var id in CMD_IDS)
            {
                MarsPushMgr.DelObserver(id, this);
            }
        }

        /// <summary>
        /// Each cast assumes the message type matches the id; a mismatch throws
        /// InvalidCastException.
        /// </summary>
        public void OnPush(int cmdID, IMessage message, IDictionary<string, string> opt)
        {
            // Fetched once for every id, including those that never touch it.
            var master = mSession.GetMasterProfile();
            switch (cmdID)
            {
                case 500004:
                    var name = (BroadcastUpdatePlayerName)message;
                    // A push about another player changes nothing here but is still republished at
                    // the end.
                    if (mSession.isSelf(name.Id)) master.Name = name.Name;
                    break;
                case 500006:
                    var charm = (BroadcastCharmLevel)message;
                    if (mSession.isSelf(charm.Id)) { master.Charm = charm.Charm; master.CharmLevel = charm.CharmLevel; }
                    break;
                case 500007:
                    var wealth = (BroadcastWealthLevel)message;
                    if (mSession.isSelf(wealth.Id)) { master.Wealth = wealth.Wealth; master.WealthLevel = wealth.WealthLevel; }
                    break;
                case 500009:
                    var flags = (BraodUpdatePlayerFlags)message;
                    if (mSession.isSelf(flags.PlayerId))
                    {
                        // FlagType 2 sets FlagVal_2, and any other value sets FlagVal_1;
                        // updateFlags runs after either.
                        if (flags.FlagType == 2) mSession.GetFlagInfo().FlagVal_2 = (int)flags.FlagVal;
                        else mSession.GetFlagInfo().FlagVal_1 = (int)flags.FlagVal;
                        mSession.GetFlagInfo().updateFlags();
                    }
                    break;
                case 500010:
                    var icon = (BraodUpdateIcon)message;
                    if (mSession.isSelf(icon.PlayerId))
                    {
                        master.Icon = icon.Icon;
                        // Published in addition to the general publish below, so icon subscribers
                        // get two events.
                        EventBus.Publish(new EventUser.MasterIconChange());
                    }
                    break;
                case 500012:
                    var shortId = (BroadcastShortId)message;
                    if (mSession.isSelf(shortId.PlayerId)) master.Id2 = shortId.ShortId;
                    break;
                case 501001:
                    // Logout runs before the event is published.
                    mLoginManager.Logout();
                    EventBus.Publish(new EventUser.LongLoginPush((int)LongLoginErrorType.LoginOtherDevice, "在其它设备上登陆"));
                    // Returning skips the general publish, so the raw message never reaches the
                    // bus for these ids.
                    return;
                case 501002:
                    EventBus.Publish(new EventUser.LongLoginPush((int)LongLoginErrorType.TakeLeave, "离开房间"));
                    return;
                case 501003:
                    EventBus.Publish(new EventUser.LongLoginPush((int)LongLoginErrorType.DeviceDisconnected, "没有连接到设备"));
                    return;
            }
            // Reached for every listed id except 501001 to 501003, whether or not the push
            // concerns the logged-in player.
            EventBus.Publish(message);
        }
    }
}
