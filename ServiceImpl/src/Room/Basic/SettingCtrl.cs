/*
 * Handles room settings requests: room properties, admin assignment, password lookup and the
 * reception greeting. It keeps the session's admin list current by fetching it once on entry and
 * again whenever an admin-change broadcast arrives on the event bus. Reception pushes are stored
 * in the room base info and also shown locally as a chat message through the talk controller
 * passed to the constructor.
 */
using System;
using System.Linq;
using LibCore;
using LibCore.Network;
using Log;
using Pb;
using Protocol.Api.User;
using Protocol.Api.UserStatus;
using ServiceApi.Room;
using ServiceApi.Room.BaseMgr;
using ServiceApi.Room.Bean;
using Stylet;

namespace ServiceImpl.Room.Basic
{
    public class SettingCtrl : BaseCtrl, ISettingCtrl, IHandle<BroadcastSetRoomAdmin>
    {
        /// <summary>
        /// Talk controller used only to insert reception messages into the local chat.
        /// </summary>
        private ITalkCtrl TalkCtrl;
        public SettingCtrl(ITalkCtrl talkCtrl)
        {
            TalkCtrl = talkCtrl;
        }

        /// <summary>
        /// It subscribes before fetching admins, so an admin change broadcast during entry triggers
        /// another full fetch.
        /// </summary>
        public override void onEnterRoom(EnterRoomRes response)
        {
            EventBus.Subscribe(this);
            base.onEnterRoom(response);
            GetAdminList();
        }

        public override void onLeaveRoom()
        {
            base.onLeaveRoom();
            EventBus.UnSubscribe(this);
        }

        /// <summary>
        /// Sends every field of the bean in one request. The session is not updated here, only the
        /// error is returned.
        /// </summary>
        public async System.Threading.Tasks.Task<NetworkError> SetRoom(RoomSettingBean settingBean)
        {
            var result = await new SetRoom(new SetRoomReq
            {
                Name = settingBean.getRoomName(),
                Password = settingBean.getRoomPsw(),
                Greeting = settingBean.getRoomGreeting(),
                Category = settingBean.getRoomCategory(),
                Pattern = settingBean.getRoomPattern(),
            }).Execute<SetRoomRes>();
            return result.Error;
        }

        /// <summary>
        /// The session admin list is not changed directly. It is refreshed when the resulting
        /// BroadcastSetRoomAdmin arrives.
        /// </summary>
        public async System.Threading.Tasks.Task<NetworkError> SetRoomAdmin(long playerId, RoomAdminType adminType)
        {
            var result = await new SetRoomAdmin(new SetRoomAdminReq
            {
                ToPlayerId = playerId,
                AdminType = adminType,
            }).Execute<SetRoomAdminRes>();
            return result.Error;
        }

        /// <summary>
        /// Replaces the whole admin list with the converted reply. This is async void, so it cannot
        /// be awaited, and failures leave the old list in place.
        /// </summary>
        public async void GetAdminList()
        {
            var result = await new GetAdminList(new RoomPlayerListReq()).Execute<PlayerListRes>();
            if (result.IsSuccess)
            {
                mRoomSession.GetSettingInfo().SetAdmins(ConvertUtils.getScenePlayers(result.Response.Value.ToArray()));
            }
        }

        /// <summary>
        /// On success the fetched password is stored in the room base info.
        /// </summary>
        public async void GetRoomPwd()
        {
            var result = await new GetRoomPassword(new RoomPasswordReq()).Execute<RoomPasswordRes>();
            if (result.IsSuccess)
            {
                mRoomSession.GetRoomBaseInfo().Password = result.Response.Password;
            }
        }

        public async System.Threading.Tasks.Task<NetworkError> SetReception(string reception)
        {
            var result = await new SetReception(new SetReceptionReq
            {
                Value = reception,
            }).Execute<SetReceptionRes>();
            return result.Error;
        }

        public async void searchPlayerData(int page, int pageSize, string keyWord)
        {
            var result = await new MZSearchPlayers(new SearchPlayersReq
            {
                Page = page,
                PageSize = pageSize,
                KeyWord = keyWord,
            }).Execute<SearchPlayersRes>();
        }

        public async void getRoomPatternHighQualityOff() {
            var req = new GetRoomConfReq();
            var result = await new GetRoomConf(req).Execute<GetRoomConfRes>();
        }

        /// <summary>
        /// Stores the new reception text, then echoes it into the local chat.
        /// </summary>
        public void OnReceptionPush(BroadcastReception reception)
        {
            mRoomSession.GetRoomBaseInfo().Reception = reception.Value;
            AddReceptionToChat(reception.Value);
        }

        /// <summary>
        /// Any admin change triggers a full admin list refetch rather than a partial edit.
        /// </summary>
        public void Handle(BroadcastSetRoomAdmin setRoomAdmin)
        {
            GetAdminList();
        }

        /// <summary>
        /// Builds a chat entry of type ROOM_RECEPTION. It uses the local player's id as the message
        /// Id and an empty Talk payload, and adds it only to the local chat.
        /// </summary>
        private void AddReceptionToChat(string reception)
        {
            var message = new TalkMessage();
            message.Id = mRoomSession.GetMasterInfo().getMyId();
            message.Content = reception;
            message.Type = RoomTalkType.ROOM_RECEPTION;
            var data = new Talk();
            message.Data = data;

            TalkCtrl.AddToLocalChat(message);
        }


    }
}
