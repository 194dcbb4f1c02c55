/*
 * Holds process-wide IM settings: two plain static properties, plus one property whose value is
 * persisted in user settings instead of memory.
 */
using LibCore;

namespace ServiceApi.IM
{
    public class IMConstant
    {
        public static ulong APP_ID { set; get; }
        public static int ACCOUNT_TYPE { set; get; }

        /// <summary>
        /// Reads and writes go straight to user settings under a fixed key, so the value survives
        /// restarts. Before anything is written, the getter returns 0.
        /// </summary>
        public static int CurrentSendParrent
        {
            set
            {
                LibCore.CoreValue.Instance.UserSettings.SetIntValue("Im_Current_Send_Parrent", value);
            }
            get
            {
                return LibCore.CoreValue.Instance.UserSettings.GetIntValue("Im_Current_Send_Parrent", 0);
            }
        }
    }
}
