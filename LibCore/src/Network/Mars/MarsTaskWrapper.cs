/*
 * Adapts an INetTask into a mars task. The constructor copies the cgi path, command id, channel,
 * auth flag and host into a TaskRuntime, which getTask returns. The overrides fill the base
 * class's callbacks: requestToByteArray supplies the body, onBuf2Resp keeps the raw reply, and
 * onCompleted records the outcome. Callers should read InBuffer and IsSuccess only after
 * OnTaskCompeletedHandler fires.
 */
using mars;

namespace LibCore.Network.Mars
{
    /// <summary>
    /// 请求的实体类
    /// </summary>
    public class MarsTaskWrapper : MarsTaskWrapperBase
    {
        public delegate void OnTaskCompeleted();
        public event OnTaskCompeleted OnTaskCompeletedHandler;

        private mars.TaskRuntime taskRuntime = new mars.TaskRuntime();

        private INetTask netTask;

        public byte[] InBuffer { get; private set; }

        public bool Finished { get; set; }

        public int ErrorType { get; private set; }
        public int ErrorCode { get; private set; }

        public bool IsSuccess { get; private set; }

        public MarsTaskWrapper(INetTask netTask)
        {
            this.netTask = netTask;
            this.taskRuntime.taskid = this.mTaskId;
            this.taskRuntime.cgi = netTask.GetCgiPath();
            this.taskRuntime.cmdid = netTask.GetCmdID();
            this.taskRuntime.channel_select = netTask.GetChannel();
            this.taskRuntime.need_authed = netTask.NeedAuthed();
            // Only one short-link host is set, which is why ToString reads index 0.
            this.taskRuntime.shortlink_host_list = new string[] { netTask.GetHost() };
        }

        public override mars.TaskRuntime getTask()
        {
            return this.taskRuntime;
        }

        public override Buf2RespRet onBuf2Resp(byte[] inbuffer)
        {
            InBuffer = inbuffer;
            // The reply is stored undecoded; ParseByteForUnipacketFromMars decodes it later from
            // InBuffer.
            return new Buf2RespRet() { bRet = 0 };
        }

        public override void onCompleted(int error_type, int error_code)
        {
            ErrorType = error_type;
            ErrorCode = error_code;
            // Success needs both values: the type must be kErrCmdSucceed and the code must be
            // kEctOK. Any other pair counts as failure, for example a succeeded type with a
            // nonzero code.
            if (error_type == (int)ErrCmdType.kErrCmdSucceed && error_code == (int)MMErrException.kEctOK)
            {
                IsSuccess = true;
            }
            else
            {
                IsSuccess = false;
            }
            // The result fields and Finished are set before the handler runs, so the listener sees
            // the final state.
            Finished = true;
            if (OnTaskCompeletedHandler != null)
            {
                OnTaskCompeletedHandler();
            }
        }

        public override byte[] requestToByteArray()
        {
            return netTask.GetRequestBody();
        }

        public override string ToString()
        {
            return string.Format("cgi:{0},cmdId:{1},auth:{2},host:{3},channel:{4}", taskRuntime.cgi, taskRuntime.cmdid, taskRuntime.need_authed, taskRuntime.shortlink_host_list[0], taskRuntime.channel_select);
        }
    }
}
