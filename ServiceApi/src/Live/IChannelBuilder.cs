/*
 * Defines accompaniment kinds and the parameters a live channel needs: channel id, user id, type,
 * room type, broadcaster role and two keys.
 */
namespace ServiceApi.Live
{
    /// <summary>
    /// Values are explicit: 0, 1, 2 and 4, skipping 3.
    /// </summary>
    public enum AccompanyType
    {
        /// <summary>
        /// 无伴奏
        /// </summary>
        ACCOMPANY_TYPE_NONE = 0,

        /// <summary>
        /// 系统伴奏
        /// </summary>
        ACCOMPANY_TYPE_SYSTEM = 1,

        /// <summary>
        /// 玩家伴奏
        /// </summary>
        ACCOMPANY_TYPE_PLAYER = 2,

        /// <summary>
        /// mfile
        /// </summary>
        ACCOMPANY_TYPE_MFILE = 4,
    }

    public interface IChannelBuilder
    {
        string channelId();

        long uid();

        string type();

        int roomType();

        bool isBroadcaster();

        string dynamicKey();

        string permissionKey();
    }
}
