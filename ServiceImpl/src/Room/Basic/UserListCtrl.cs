/*
 * Keeps the room's player list in the session and produces the local chat lines that announce
 * arrivals. On entering a room it subscribes to bus broadcasts and loads the full list from the
 * server; if that succeeds, it shows the user's own entry effect. Enter and leave pushes then add
 * or remove single players, update the viewer count and track whether the owner is online.
 * Arrivals are announced through enter effects, follow lines and intimate-friend tips, all sent to
 * the talk controller without delay. Bus handlers patch the admin type, name, icon, wealth and
 * charm level of listed players and of the owner.
 */
using LibCore;
using LibCore.Network;
using LibCore.Service;
using Protocol.Api.UserStatus;
using Pb;
using ServiceApi.Intimate;
using ServiceApi.Intimate.Bean;
using ServiceApi.Room;
using ServiceApi.Room.BaseMgr;
using ServiceApi.Room.Bean;
using ServiceApi.Room.Session;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Stylet;
using ServiceApi.User;
using ScenePlayer = ServiceApi.Room.Bean.ScenePlayer;

namespace ServiceImpl.Room.Basic
{
    public class UserListCtrl : BaseCtrl, IUserListCtrl, IHandle<BroadcastSetRoomAdmin>, IHandle<BroadcastUpdatePlayerName>, IHandle<BraodUpdateIcon>,
        IHandle<BroadcastWealthLevel>, IHandle<BroadcastCharmLevel> 
    {
        private TalkCtrl talkCtrl;
           
        public UserListCtrl(TalkCtrl talkCtrl)
        {
            this.talkCtrl = talkCtrl;
        }

        public override async void onEnterRoom(EnterRoomRes response)
        {
            // Subscribed on entry and removed in onLeaveRoom, so broadcasts are handled only while
            // in a room.
            EventBus.Subscribe(this);
            base.onEnterRoom(response);
            var res = await queryPlayerList();
            if(res.IsSuccess)
            {
                // The own entry effect runs only after the list has loaded, because selfIntoTip
                // looks friends up in it.
                doEnterEffect();
            }
        }

        public override void onLeaveRoom()
        {
            base.onLeaveRoom();
            EventBus.UnSubscribe(this);
        }

        public async Task<NetworkResult<PlayerListRes>> queryPlayerList()
        {
            var res = await new GetPlayerList(new RoomPlayerListReq()).Execute<PlayerListRes>();
            if (res.IsSuccess)
            {
                // The whole list is replaced with the server's, not merged.
                mRoomSession.GetUserListInfo().setPlayerList(ConvertUtils.getScenePlayers(res.Response.Value.ToArray()));
                // The room id is looked up as a player id, so finding it in the list marks the
                // owner as online.
                ScenePlayer myInPlayer = mRoomSession.GetUserListInfo().findScenePlayer(mRoomSession.GetRoomBaseInfo().RoomId);
                checkAnchorOnLine(myInPlayer != null);                
                Log.L.info(this, " initPlayerList  success size: {0} ", res.Response.Value.Count);
            }
            return res;
        }

        public ScenePlayer queryPlayer(long playerId)
        {
            return mRoomSession.GetUserListInfo().findScenePlayer(playerId);
        }

        public void addPlayer(ScenePlayer player,  BroadcastPlayerEnter playerEnter)
        {
            Log.L.debug("addPlayer, player = " + player);

            enterEffectShow(player);

            // FollowId 0 or less means no follow line. FollowType 1 passes 1 and any other value
            // passes 0.
            if (playerEnter.FollowId > 0)
            {
                if (playerEnter.FollowType == 1)//粉丝
                { 
                    followEnterShow(player, playerEnter.FollowId, playerEnter.FollowName, 1);
                }else//关注
                {
                    followEnterShow(player, playerEnter.FollowId, playerEnter.FollowName, 0);
                }
            }
            // Chat lines appear in this order: enter effect, follow line, then intimate tip.
            playerIntoTip(player.PlayerId);
        }

        /// <summary>
        /// A tip is added only when the arriving player is someone else, is one of the user's
        /// intimate friends and is in the list. The loop stops at the first match, so the tip holds
        /// at most one name.
        /// </summary>
        private void playerIntoTip(long uid)
        {
            List<string> nameList = new List<string>();
            AsyncObservableCollection<IntiFriendBean> intiFriendBeans = SC.Get<IIntiFriendService>().getIntiSession().getSelfIntimateFriend();
            for (int i = 0; i < intiFriendBeans.Count; i++)
            {
                IntiFriendBean friend = intiFriendBeans[i];
                ScenePlayer player = queryPlayer(friend.FriendId);
                if (player != null)
                {
                    if (uid != mRoomSession.GetMasterInfo().getMyId())
                    {
                        if (friend.FriendId == uid)
                        {//如果进的是相互关注的人，提示自己进了。
                            nameList.Add(player.PlayerName);
                            break;
                        }
                    }
                }
            }

            if (nameList.Count > 0)
            {
                sendIntiFriendChat(uid, listToString(nameList), 100);
            }
        }

        /// <summary>
        /// Names every intimate friend currently in the room; for example, friends A and B present
        /// give the content "A,B". No tip is sent when none are present.
        /// </summary>
        private void selfIntoTip(long id)
        {
            List<string> nameList = new List<string>();
            AsyncObservableCollection<IntiFriendBean> intiFriendBeans = SC.Get<IIntiFriendService>().getIntiSession().getSelfIntimateFriend();
            for (int i = 0; i < intiFriendBeans.Count; i++)
            {
                IntiFriendBean friend = intiFriendBeans[i];
                ScenePlayer player = queryPlayer(friend.FriendId);
                if (player != null)
                {
                    nameList.Add(player.PlayerName);
                }
            }

            if (nameList.Count > 0)
            {
                sendIntiFriendChat(id, listToString(nameList), 100);
            }
        }

        public void sendIntiFriendChat(long uid, string content, int type)
        {
            TalkMessage msg = new TalkMessage();
            msg.Id = uid;
            msg.Content = content;
            Talk talk = new Talk();
            talk.TalkValue = type;
            msg.Data = talk;
            msg.Type = RoomTalkType.INTIMATE_TIP;
            // Goes through the no-delay path, like the other arrival lines here.
            talkCtrl.AddToLocalChatWithNoDelay(msg);
        }

        public void sendChat(long uid, string content,int type)
        {
            TalkMessage msg = new TalkMessage();
            msg.Id = uid;
            msg.Content = content;
            Talk talk = new Talk();
            talk.TalkValue = type;
            msg.Data = talk;
            msg.Type = 2;
            talkCtrl.AddToLocalChatWithNoDelay( msg);

        }

        private void doEnterEffect()
        {
            // Runs only on a fresh entry; a rejoin shows nothing.
            if (!mRoomSession.isRejoin())
            {
                if (!mRoomSession.GetMasterInfo().IsRoomOwner)
                {
                    // The user's entry is shown from a ScenePlayer built from their own profile
                    // rather than from the list.
                    ScenePlayer curPlayer = new ScenePlayer();
                    curPlayer.PlayerId = mRoomSession.GetMasterInfo().getMyId();
                    curPlayer.WealthLevel = SC.Get<ServiceApi.User.IUserService>().getUserSession().GetMasterProfile().WealthLevel;
                    curPlayer.PlayerName = SC.Get<ServiceApi.User.IUserService>().getUserSession().GetMasterProfile().Name;
                    curPlayer.Flags = SC.Get<ServiceApi.User.IUserService>().getUserSession().GetMasterProfile().Flag;
                    curPlayer.Flags2 = SC.Get<ServiceApi.User.IUserService>().getUserSession().GetMasterProfile().Flag2;
                    curPlayer.Effects = SC.Get<ServiceApi.User.IUserService>().getUserSession().GetMasterProfile().Effects;
                    enterEffectShow(curPlayer);
                    selfIntoTip(mRoomSession.GetMasterInfo().getMyId());

                    // Follow details come from the room ticket, with the same 1-or-0 mapping as
                    // addPlayer.
                    RoomTicket ticket = mRoomSession.GetRoomTicket();
                    if(ticket.getFollowId() > 0)
                    {
                        if (ticket.getFollowType() == 1)
                        {
                            followEnterShow(curPlayer, ticket.getFollowId(), ticket.getFollowName(), 1);
                        }
                        else
                        {
                            followEnterShow(curPlayer, ticket.getFollowId(), ticket.getFollowName(), 0);
                        }
                    }
                }
                else
                {
                    // 主播进房间
                    selfIntoTip(mRoomSession.GetMasterInfo().getMyId());
                }
            }
        }

        public void followEnterShow(ScenePlayer player, long followId, string followName, int followType)
        {
            TalkMessage talkMessage0 = new TalkMessage();
            talkMessage0.Id = player.PlayerId;
            // Content is empty; the display data travels in the Talk.
            talkMessage0.Content = "";
            Talk talk = new Talk();
            talk.Name = player.PlayerName;
            talk.SendId = player.PlayerId;
            talk.WealthLevel = player.WealthLevel;
            talk.FollowId = followId;
            talk.FollowName = followName;
            talk.FollowType = followType;
            talkMessage0.Data = talk;
            talkMessage0.Flags = player.Flags;
            talkMessage0.Flags2 = player.Flags2;
            talkMessage0.Type = RoomTalkType.FOLLOW_ENTER_ROOM;
            talkCtrl.AddToLocalChatWithNoDelay(talkMessage0);
        }

        public void enterEffectShow(ScenePlayer player)
        {
            TalkMessage talkMessage0 = new TalkMessage();
            talkMessage0.Id = player.PlayerId;
            talkMessage0.Content = "";
            talkMessage0.IntoType = getIntoType(player.PlayerId);
            Talk talk = new Talk();
            talk.Name = player.PlayerName;
            talk.SendId = player.PlayerId;
            talk.WealthLevel = player.WealthLevel;
            talk.CreateAt = player.CreateAt;
            talkMessage0.Data = talk;
            talkMessage0.Flags = player.Flags;
            talkMessage0.Type = RoomTalkType.ENTER_ROOM_EFFECT;
            // Effects are copied only when non-empty; otherwise Talk keeps its own default.
            if (player.Effects != null && player.Effects.Count > 0)
            {
                talk.Effects = player.Effects;
            }
            talkCtrl.AddToLocalChatWithNoDelay(talkMessage0);
        }


        private int getIntoType(long id)
        {
            long masterId = mRoomSession.GetMasterInfo().getMyId();
            long roomOwerId = id;
            return 0;
        }

        private string listToString(List<string> list)
        {
            // Null gives null, and an empty list gives an empty string.
            if (list == null)
            {
                return null;
            }
            StringBuilder result = new StringBuilder();
            bool first = true;

            //第一个前面不拼接","
            foreach (string item in list)
            {
                if (first)
                {
                    first = false;
                }
                else
                {
                    result.Append(",");
                }
                result.Append(item);
            }
            return result.ToString();
        }

        public void checkAnchorOnLine(bool online)
        {
            // Only stores the flag on RoomBaseInfo. It is fed by the list lookup and by enter and
            // leave pushes whose id equals the room id.
            if (online)
            {
                Log.L.info(this, " roomOwner is online ");
                mRoomSession.GetRoomBaseInfo().IsOnline = true;
            }
            else
            {
                Log.L.info(this, " roomOwner is not  online ");
                mRoomSession.GetRoomBaseInfo().IsOnline = false;
            }
        }

        public void updatePlayerList()
        {
            queryPlayerList();
        }

        public void OnPlayerEnterPush(BroadcastPlayerEnter playerEnter)
        {
            Log.L.info(this, " PlayerEnter uid: {0} ", playerEnter.Player.Id);
            // The viewer count is taken from every push, even for the user's own entry or a
            // duplicate.
            mRoomSession.GetRoomBaseInfo().ViewerNum = playerEnter.ViewerNum;
            ScenePlayer player = ConvertUtils.convertScenePlayer(playerEnter.Player);
            if (player == null)
            {
                return;
            }
            // The user's own entry is ignored here, because doEnterEffect covers it.
            if (player.PlayerId != mRoomSession.GetMasterInfo().getMyId() )
            {
                Log.L.info(this, " onPlayerEnter is not self, show effect");
                // Players already in the list are neither added again nor announced.
                if (mRoomSession.GetUserListInfo().findScenePlayer(player.PlayerId) == null)
                {
                    mRoomSession.GetUserListInfo().addInPlayerList(player);
                    if (playerEnter.Player.Id == mRoomSession.GetRoomBaseInfo().RoomId)
                    {
                        checkAnchorOnLine(true);
                    }
                    // Players with id 0 or less are listed but get no effects or tips.
                    if (player.PlayerId > 0)
                    {
                        addPlayer(player, playerEnter);
                    }
                }                
            }
            else
            {
                Log.L.info(this, " onPlayerEnter is self not show effect");
            }
        }

        public void OnPlayerLeavePush(BroadcastPlayerLeave playerLeave)
        {
            Log.L.debug(this, " PlayerLeave uid: {0} ", playerLeave.PlayerId);
            mRoomSession.GetRoomBaseInfo().ViewerNum = (uint)playerLeave.ViewerNum;
            mRoomSession.GetUserListInfo().deleteInPlayerList(playerLeave.PlayerId);
            // A leaver whose id equals the room id marks the owner offline.
            if (playerLeave.PlayerId == mRoomSession.GetRoomBaseInfo().RoomId)
            {
                checkAnchorOnLine(false);
            }

        }

        



        public void Handle(BroadcastSetRoomAdmin setRoomAdmin)
        {
            // The admin type is updated in both the user list and the chair info. For the user's
            // own id it is also stored in master info, where IsOwnerOrAdmin is recomputed.
            mRoomSession.GetUserListInfo().updateAdminInfo( setRoomAdmin.PlayerId,setRoomAdmin.AdminType);
            mRoomSession.GetChairsInfo().UpdateAdmin(setRoomAdmin.PlayerId, setRoomAdmin.AdminType);
            if (setRoomAdmin.PlayerId == mRoomSession.GetMasterInfo().getMyId())
            {
                mRoomSession.GetMasterInfo().AdminType = setRoomAdmin.AdminType;
                mRoomSession.GetMasterInfo().IsOwnerOrAdmin = mRoomSession.IsOwnerOrAdmin(setRoomAdmin.AdminType);
            }            
        }

        public void Handle(BroadcastUpdatePlayerName playerName)
        {
            // Players not in the list are ignored.
            ScenePlayer scenePlayer = mRoomSession.GetUserListInfo().findScenePlayer(playerName.Id);
            if (scenePlayer != null)
            {
                scenePlayer.PlayerName = playerName.Name;
            }
        }

        public void Handle(BraodUpdateIcon icon)
        {
            ScenePlayer scenePlayer = mRoomSession.GetUserListInfo().findScenePlayer(icon.PlayerId);
            if(scenePlayer != null )
            {
                scenePlayer.Icon = icon.Icon;
            }
        }

        public void Handle(BroadcastWealthLevel message)
        {
            mRoomSession.GetUserListInfo().updateWealthLevel(message.Id, message.WealthLevel);
            // A player whose id equals the room id is treated as the owner, so the owner info is
            // updated as well.
            if(mRoomSession.GetRoomBaseInfo().RoomId == message.Id)
            {
                mRoomSession.GetRoomOwnerInfo().WealthLevel =message.WealthLevel;
            }
        }

        public void Handle(BroadcastCharmLevel message)
        {
            mRoomSession.GetUserListInfo().updateCharmLevel(message.Id, message.CharmLevel);
            if(mRoomSession.GetRoomBaseInfo().RoomId == message.Id)
            {
                mRoomSession.GetRoomOwnerInfo().CharmLevel = message.CharmLevel;
            }
        }
        
    }
}
