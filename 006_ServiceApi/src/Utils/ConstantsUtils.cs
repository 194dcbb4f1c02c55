namespace ServiceApi.Utils
{
    /// <summary>
    /// Kinds of the room chat lines (TalkMessage.Type) and the emoji resources the room shows,
    /// under the names the room controllers use (written from the callers).
    /// </summary>
    public class ConstantsUtils
    {
        public enum ResultType
        {
            ROOM_MSG,
            NOTIC_MSG,
            NOTICE_MSG_YELLOW,
            NOTICE_MSG_INVITATION,
            NOTICE_DRAGONBALL,
            FORBID_USER,
            JOKER_MSG,
            CHAT_EMOJI,
            DATING_MSG,
            DATING_UPDATE_MSG,
        }

        public enum EmojiResId
        {
            PLAY_DICE_ID,
            SPACE_DRAGONBALL_RES,
        }
    }
}
