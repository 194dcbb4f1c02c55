/*
 * Defines small event objects for room activity, each nested in RoomEvent and built once through
 * its constructor. Events that carry data store their constructor arguments in private fields and
 * expose them only through getters, so a value cannot be replaced after the event is built.
 * JoinRoomSuccessEvent, LeaveRoomSuccess, ForbidSpeakEvent and the other empty events hold
 * nothing, so their type alone is what a receiver learns. No constructor checks its arguments, so
 * null messages or arrays are stored as given.
 */
namespace ServiceApi.Room
{
    public class RoomEvent
    {
        public class RoomPlayerNameRefresh
        {
            private Pb.BroadcastUpdatePlayerName msg;
            /// <summary>
            /// getMsg returns the value passed here with no conversion or check, so a null message
            /// is handed on as null.
            /// </summary>
            public RoomPlayerNameRefresh(Pb.BroadcastUpdatePlayerName msg)
            {
                this.msg = msg;
            }
            public Pb.BroadcastUpdatePlayerName getMsg()
            {
                return msg;
            }
        }

        public class RoomPlayerIconRefresh
        {
            private Pb.BraodUpdateIcon msg;
            public RoomPlayerIconRefresh(Pb.BraodUpdateIcon msg)
            {
                this.msg = msg;
            }

            public Pb.BraodUpdateIcon getMsg()
            {
                return msg;
            }
        }

        /// <summary>
        /// 房主进入房间事件
        /// </summary>
        public class JoinRoomSuccessEvent
        {
            public JoinRoomSuccessEvent()
            {

            }
        }

        /// <summary>
        /// 房主进入房间失败事件
        /// </summary>
        public class JoinRoomFailureEvent
        {
            /// <summary>
            /// The error code and message are independent; a zero code or a null or empty message
            /// is stored as given.
            /// </summary>
            private int errorCode;

            private string errorMsg;


            public JoinRoomFailureEvent(int errorCode, string errorMsg)
            {
                this.errorCode = errorCode;
                this.errorMsg = errorMsg;
            }

            public int GetErrorCode()
            {
                return errorCode;
            }

            public string GetErrorMsg()
            {
                return errorMsg;
            }
        }

        /// <summary>
        /// 离开房间成功
        /// </summary>
        public class LeaveRoomSuccess
        {
            public LeaveRoomSuccess()
            {

            }
        }

        public class RoomPatternChangeEvent
        {
            public RoomPatternChangeEvent()
            {

            }
        }

        public class RoomSettingEvent
        {
            private Pb.RoomPattern roomPattern;
            private bool isSuccess;

            private bool isRoomPatternChange;

            /// <summary>
            /// The three values are stored side by side without a consistency check, so for example
            /// isSuccess false with isRoomPatternChange true is accepted; the receiver must
            /// interpret the combination.
            /// </summary>
            public RoomSettingEvent(Pb.RoomPattern roomPattern, bool isSuccess, bool isRoomPatternChange)
            {
                this.roomPattern = roomPattern;
                this.isSuccess = isSuccess;
                this.isRoomPatternChange = isRoomPatternChange;
            }

            public Pb.RoomPattern GetRoomPattern()
            {
                return roomPattern;
            }
            public bool IsSuccess()
            {
                return isSuccess;
            }

            public bool IsRoomPatternChange()
            {
                return isRoomPatternChange;
            }

        }

        public class ChairAdminOptEvent
        {
            private Pb.BroadcastChairAdminOpt chairAdminOpt;

            public ChairAdminOptEvent(Pb.BroadcastChairAdminOpt chairAdminOpt)
            {
                this.chairAdminOpt = chairAdminOpt;
            }

            public Pb.BroadcastChairAdminOpt GetBroadcastChairAdminOpt()
            {
                return chairAdminOpt;
            }

        }

        public class ChairSpeakEvent
        {
            /// <summary>
            /// The chair id comes from the caller and is kept apart from the broadcast; nothing
            /// here compares it with any id inside chairSpeak.
            /// </summary>
            private int chairId;
            private Pb.BroadcastChairSpeak chairSpeak;

            public ChairSpeakEvent(int chairId, Pb.BroadcastChairSpeak chairSpeak)
            {
                this.chairId = chairId;
                this.chairSpeak = chairSpeak;
            }

            public int GetChairId()
            {
                return chairId;
            }

            public Pb.BroadcastChairSpeak GetBroadcastChairSpeak()
            {
                return chairSpeak;
            }
        }

        public class StartVoteEvent
        {
            private Pb.Vote vote;

            public StartVoteEvent(Pb.Vote vote)
            {
                this.vote = vote;
            }

            public Pb.Vote GetVote()
            {
                return vote;
            }
        }

        public class PublishVoteEvent
        {
            private Pb.VotePlayer[] votePlayers;

            /// <summary>
            /// The array is stored as given, not copied, so later changes to its elements by the
            /// caller show through GetVotePlayers.
            /// </summary>
            public PublishVoteEvent(Pb.VotePlayer[] votePlayers)
            {
                this.votePlayers = votePlayers;
            }

            /// <summary>
            /// This returns that same array, so a receiver that edits it also changes what every
            /// other holder of this event sees.
            /// </summary>
            public Pb.VotePlayer[] GetVotePlayers()
            {
                return votePlayers;
            }
        }

        /// <summary>
        /// 禁言事件
        /// </summary>
        public class ForbidSpeakEvent
        {
            public ForbidSpeakEvent()
            {

            }
        }

        public class InvatitionEvent
        {
            public InvatitionEvent()
            {

            }
        }

        public class GetOwnerChairBeanEvent
        {
            public GetOwnerChairBeanEvent()
            {

            }
        }


    }
}
