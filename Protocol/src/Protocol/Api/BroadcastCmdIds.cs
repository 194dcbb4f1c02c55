// Command ids of the room pushes, under the names the room services observe them by; each is the
// id that PushMessageRegister registers the push's message type for.
namespace Protocol.Api.Chair
{
    public class BroadcastChairStatus { public const int CMDID = 100102; }
    public class BroadcastChairSpeak { public const int CMDID = 100104; }
    public class BroadcastChairSpeakOnOff { public const int CMDID = 100105; }
    public class BroadcastChair { public const int CMDID = 100110; }
    public class BroadcastChairSit { public const int CMDID = 100111; }
    public class BroadcastChairMove { public const int CMDID = 100112; }
    public class BroadcastChairLeave { public const int CMDID = 100113; }
    public class BroadcastChairQueueOpt { public const int CMDID = 100115; }
    public class BroadcastIntimateChairList { public const int CMDID = 100129; }
}

namespace Protocol.Api.Room
{
    public class BroadcastChairBanQueue { public const int CMDID = 100114; }
    public class BroadcastClearChairQueue { public const int CMDID = 100116; }
    public class BroadcastChairAdminOpt { public const int CMDID = 100118; }
    public class BroadcastAddChairQueue { public const int CMDID = 100119; }
}

namespace Protocol.Api.RoomSetting
{
    public class BroadcastRoomSet { public const int CMDID = 100028; }
}

namespace Protocol.Api.UserStatus
{
    public class BroadcastAccompanyOnOff { public const int CMDID = 100106; }
}
