namespace ServiceApi.Room
{
    /// <summary>
    /// Room talk message kinds under the names the room services use; the values are the
    /// RoomTalkType codes the chat list reads.
    /// </summary>
    public class ConstantsUtils
    {
        public enum ResultType
        {
            ROOM_MSG = RoomTalkType.NORMAL,
            JOKER_MSG = RoomTalkType.TYPE_PHOTO,
            CHAT_EMOJI = RoomTalkType.TYPE_EMOJI,
            DATING_MSG = RoomTalkType.MATE_CARD,
            DATING_UPDATE_MSG = RoomTalkType.NOTICE,
            FORBID_USER = RoomTalkType.NOTICE,
            NOTIC_MSG = RoomTalkType.NOTICE,
            NOTICE_MSG_INVITATION = RoomTalkType.INVITATION,
            NOTICE_MSG_YELLOW = RoomTalkType.ROOM_NOTICE,
            NOTICE_DRAGONBALL = RoomTalkType.DRAGON_BALL,
        }

        /// <summary>
        /// Emoji resources the room shows for dice and the dragon ball.
        /// </summary>
        public enum EmojiResId
        {
            PLAY_DICE_ID,
            SPACE_DRAGONBALL_RES,
        }
    }
}
