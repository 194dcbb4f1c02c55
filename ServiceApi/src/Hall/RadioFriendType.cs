/*
 * Defines two static int send-message codes: 0 normal, 1 jump.
 */
namespace ServiceApi.Hall
{
    public class RadioFriendType
    {
        public static int SEND_NORMAL_MESSAGE = 0;
        public static int SEND_JUMP_MESSAGE = 1;
    }
}
