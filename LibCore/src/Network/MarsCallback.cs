using LibCore.Network.Mars;
using mars;

namespace LibCore.Network
{
    /// <summary>
    /// The program's side of the Mars runtime: task requests and replies go through MarsTaskMgr,
    /// pushes to MarsPushMgr, and link status changes to ReportConnectStatusEvent.
    /// </summary>
    public class MarsCallback : IMarsCallback
    {
        /// <summary>
        /// status is the network status and long_status the long link status, both MarsNetStatus
        /// values.
        /// </summary>
        public delegate void ReportConnectStatusHandler(int status, int long_status);

        public static event ReportConnectStatusHandler ReportConnectStatusEvent;

        public byte[] Req2Buf(int taskId)
        {
            return MarsTaskMgr.Req2Buf(taskId);
        }

        public int Buf2Resp(int taskId, byte[] buffer)
        {
            return MarsTaskMgr.Buf2Resp(taskId, buffer);
        }

        public void OnTaskEnd(int taskId, int errType, int errCode)
        {
            MarsTaskMgr.OnTaskEnd(taskId, errType, errCode);
        }

        public void OnPush(int cmdId, byte[] data)
        {
            MarsPushMgr.OnPush(cmdId, data);
        }

        public void ReportConnectStatus(int status, int longlinkStatus)
        {
            Log.L.info("MarsCallback", "ReportConnectStatus {0}:{1}", (MarsNetStatus)status, (MarsNetStatus)longlinkStatus);
            ReportConnectStatusEvent?.Invoke(status, longlinkStatus);
        }
    }
}
