/*
 * Holds all client-side state for the current room as a set of info objects inside one private
 * Data container. The getters hand out those live objects. Reset clears most of them in place
 * instead of replacing them, so references taken earlier stay attached to the session. Entry
 * status, the room ticket and the room config are stored alongside but are not cleared by Reset.
 */
using ServiceApi.Room.Bean;
using ServiceApi.Room.Session;

namespace ServiceImpl.Room
{
    public class RoomSession : global::ServiceApi.Room.Session.IRoomSession
    {
        private Data mData;
        public RoomSession()
        {
            Reset();
        }

        /// <summary>
        /// The first call, from the constructor, creates Data. Later calls Clear each section in
        /// place, but leave isEnterRoom, roomTicket and roomConfigInfo unchanged.
        /// </summary>
        public void Reset()
        {
            if (mData == null)
            {
                mData = new Data();
            }
            else
            {
                mData.roomBaseInfo.Clear();
                mData.roomOwnerInfo.Clear();
                mData.masterInfo.Clear();
                mData.chairsInfo.Clear();
                mData.settingInfo.Clear();
                mData.userListInfo.Clear();
                mData.rankListInfo.Clear();
                mData.talkInfo.Clear();
                mData.mateInfo.Clear();
                mData.giftReceiverInfo.Clear();
                mData.fastReplyInfo.Clear();
            }
        }

        public RoomBaseInfo GetRoomBaseInfo()
        {
            return mData.roomBaseInfo;
        }

        public RoomOwnerInfo GetRoomOwnerInfo()
        {
            return mData.roomOwnerInfo;
        }

        public MasterInfo GetMasterInfo()
        {
            return mData.masterInfo;
        }

        public ChairsInfo GetChairsInfo()
        {
            return mData.chairsInfo;
        }

        public RoomTicket GetRoomTicket()
        {
            return mData.roomTicket;
        }

        /// <summary>
        /// Replaces the ticket object outright. isRejoin reads whichever ticket is current.
        /// </summary>
        public void SetRoomTicket(RoomTicket roomTicket)
        {
            mData.roomTicket = roomTicket;
        }

        /// <summary>
        /// True when the local player's id equals the RoomId stored in the base info.
        /// </summary>
        public bool isSelfRoom()
        {
            return GetMasterInfo().getMyId() == GetRoomBaseInfo().RoomId;
        }

        public bool isEnterRoom()
        {
            return mData.isEnterRoom;
        }

        public bool isRejoin()
        {
            return mData.roomTicket.isRejoin();
        }

        public void setIsEnterRoom(bool isEnterRoom)
        {
            mData.isEnterRoom = isEnterRoom;
        }

        public SettingInfo GetSettingInfo()
        {
            return mData.settingInfo;
        }

        public UserListInfo GetUserListInfo()
        {
            return mData.userListInfo;
        }

        public RankListInfo GetRankListInfo()
        {
            return mData.rankListInfo;
        }

        /// <summary>
        /// It ignores session state and only classifies the given type. Admin, super admin and
        /// owner return true, and every other value returns false.
        /// </summary>
        public bool IsOwnerOrAdmin(Pb.RoomAdminType roomAdminType)
        {
            return roomAdminType == Pb.RoomAdminType.RatAdmin
            || roomAdminType == Pb.RoomAdminType.RatSuperAdmin
            || roomAdminType == Pb.RoomAdminType.RatOwner;
        }

        public TalkInfo GetTalkInfo()
        {
            return mData.talkInfo;
        }

        public MateInfo GetMateInfo()
        {
            return mData.mateInfo;
        }

        public GiftReceiverInfo GetGiftReceiverInfo()
        {
            return mData.giftReceiverInfo;
        }

        public FastReplyInfo GetFastReplyInfo()
        {
            return mData.fastReplyInfo;
        }

        public RoomConfigInfo GetRoomConfigInfo()
        {
            return mData.roomConfigInfo;
        }

        /// <summary>
        /// Container for every section. All fields start as fresh instances, so no getter returns
        /// null unless SetRoomTicket is given null.
        /// </summary>
        private class Data
        {
            public bool isEnterRoom = false;

            public RoomTicket roomTicket = new RoomTicket();
            public RoomBaseInfo roomBaseInfo = new RoomBaseInfo();
            public RoomOwnerInfo roomOwnerInfo = new RoomOwnerInfo();
            public MasterInfo masterInfo = new MasterInfo();
            public ChairsInfo chairsInfo = new ChairsInfo();
            public SettingInfo settingInfo = new SettingInfo();
            public UserListInfo userListInfo = new UserListInfo();
            public RankListInfo rankListInfo = new RankListInfo();
            public TalkInfo talkInfo = new TalkInfo();
            public MateInfo mateInfo = new MateInfo();
            public GiftReceiverInfo giftReceiverInfo = new GiftReceiverInfo();
            public FastReplyInfo fastReplyInfo = new FastReplyInfo();
            public RoomConfigInfo roomConfigInfo = new RoomConfigInfo();
        }
    }
}
