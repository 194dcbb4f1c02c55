/*
 * Reads the command-line arguments once, at construction, looking for the room-id option. It
 * stores the parsed value in a dictionary by option name, and Get reads it back from there. Values
 * that are missing or can't be parsed are simply absent, so Get throws for them.
 */
using System;
using System.Collections.Generic;

namespace DrateZo.Pages.AppModule
{
    class AppCmdlineArgsMgr
    {
        public const string OptName_RoomID = "-room_id";

        Dictionary<string, object> AllArgs = new Dictionary<string, object>();

        public AppCmdlineArgsMgr(string[] args) {
            for (int i = 0; i < args.Length; ++i) {
                // The bounds check skips a trailing option that has no value after it. If the
                // option appears more than once, each later value that parses overwrites the
                // earlier one.
                if (args[i] == OptName_RoomID && i != args.Length - 1) {
                    string strRoomID = args[i + 1];
                    parse_RoomID(strRoomID);
                }
            }
        }

        public T Get<T>(string optionName)
        {
            if (!AllArgs.ContainsKey(optionName)) {
                // This is reached when the option was never given or its value failed to parse.
                throw new OptionNotExistException();
            }

            // The dynamic cast converts at run time, so a stored long such as 42 can be read back
            // with Get<int>.
            return (T)(dynamic)AllArgs[optionName];
        }

        void parse_RoomID(string strRoomID) {
            try {
                // Text such as "12a", or a number beyond the long range, makes Convert.ToInt64
                // throw. The error is logged and the option is left unset.
                long roomID = Convert.ToInt64(strRoomID);
                AllArgs[OptName_RoomID] = roomID;

            } catch (Exception) {
                Log.L.error(string.Format("Params invalid.value for room id is illegle. option={0}, str={1}", "--room_id", strRoomID));
            }
        }
    }
}
