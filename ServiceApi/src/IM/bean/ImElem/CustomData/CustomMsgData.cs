namespace ServiceApi.IM.bean.ImElem.CustomData
{
    /// <summary>The CustomElemType kinds under the names the senders use.</summary>
    public enum ImCustomMsgType
    {
        INVITE = CustomElemType.ENTER_ROOM_INVITE,
        TEMPLATE = CustomElemType.ENTER_ROOM_GREET,
    }

    /// <summary>Data of an invitation into the sender's room.</summary>
    public class InviteBean
    {
        public string content { get; set; }
        public int type { get; set; }
        public long roomId { get; set; }
    }

    /// <summary>Data of a greeting, with the room and name of the greeting player.</summary>
    public class GreetBean
    {
        public string content { get; set; }
        public int type { get; set; }
        public long roomId { get; set; }
        public long playId { get; set; }
        public string playName { get; set; }
    }
}
