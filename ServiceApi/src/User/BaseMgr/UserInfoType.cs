/*
 * Integer codes for kinds of user info, from NICKNAME = 2 through ICON = 8, with no code for 0 or
 * 1. The fields are static but not readonly or const, so any code can reassign them at run time.
 */
using Google.Protobuf;
using ServiceApi.User.Bean;
using LibCore;
using LibCore.Network;
using Newtonsoft.Json;
using Pb;
using ServiceApi.Utils;
using ServiceApi.Room;
using LibIMSDK;
using LibCoreUtils;
using ServiceApi.Bill;

namespace ServiceApi.User.BaseMgr
{
    public class UserInfoType
    {
        public static int NICKNAME = 2;
        public static int SEX = 3;
        public static int CITY = 4;
        public static int SIGNATURE = 5;
        public static int MIND = 6;
        public static int BIRTHDAT = 7;
        public static int ICON = 8;

    }
}
