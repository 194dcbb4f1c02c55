// Stand-in for the Tencent Mars runtime (MarsRuntimeComponent, StnComponent, tasks and their
// callbacks). It has no network: each started task's request bytes go to StandInBackend.Handler,
// which a test or a run installs in place of the backend server; with no handler the task ends
// with a network error. Pushes handed to StandInBackend.Push reach the installed callback.
using System;
using System.Threading;
using System.Threading.Tasks;

namespace mars
{
    /// <summary>Mars task outcome kinds.</summary>
    public enum ErrCmdType
    {
        kErrCmdSucceed = 0,
        kErrCmdLocal = 1,
        kErrCmdNetwork = 2,
        kErrCmdServer = 3,
    }

    /// <summary>Mars task error codes.</summary>
    public enum MMErrException
    {
        kEctOK = 0,
        kEctFail = -1,
        kEctNoNetwork = -3,
    }

    /// <summary>What the runtime asks of the program: request bytes, reply decoding, task end,
    /// pushes and link status.</summary>
    public interface IMarsCallback
    {
        byte[] Req2Buf(int taskId);
        int Buf2Resp(int taskId, byte[] buffer);
        void OnTaskEnd(int taskId, int errType, int errCode);
        void OnPush(int cmdId, byte[] data);
        void ReportConnectStatus(int status, int longlinkStatus);
    }

    /// <summary>Routing fields of one task.</summary>
    public class TaskRuntime
    {
        public int taskid;
        public string cgi;
        public int cmdid;
        public int channel_select;
        public bool need_authed;
        public string[] shortlink_host_list;
    }

    public class Buf2RespRet
    {
        public int bRet;
    }

    /// <summary>A task as the program hands it to the runtime; each gets its own id.</summary>
    public abstract class MarsTaskWrapperBase
    {
        private static int sLastTaskId;

        protected readonly int mTaskId = Interlocked.Increment(ref sLastTaskId);

        public abstract TaskRuntime getTask();
        public abstract Buf2RespRet onBuf2Resp(byte[] inbuffer);
        public abstract void onCompleted(int error_type, int error_code);
        public abstract byte[] requestToByteArray();
    }

    /// <summary>What the stand-in backend answers: response bytes, or an error pair.</summary>
    public class TaskAnswer
    {
        public byte[] Response;
        public ErrCmdType ErrType;
        public int ErrCode;

        public static TaskAnswer Ok(byte[] response) { return new TaskAnswer { Response = response }; }
        public static TaskAnswer Error(ErrCmdType type, int code) { return new TaskAnswer { ErrType = type, ErrCode = code }; }
    }

    /// <summary>The place of the backend server in this stand-in.</summary>
    public static class StandInBackend
    {
        /// <summary>Answers a task's request bytes; no handler (or no answer) means no server can be reached.</summary>
        public static Func<TaskRuntime, byte[], TaskAnswer> Handler { get; set; }

        /// <summary>A push from the server: handed to the program's callback.</summary>
        public static void Push(int cmdId, byte[] data)
        {
            MarsRuntimeComponent.Callback?.OnPush(cmdId, data);
        }
    }

    public static class MarsRuntimeComponent
    {
        internal static IMarsCallback Callback { get; private set; }

        public static void Init(IMarsCallback callback) { Callback = callback; }
        public static void OnCreate() { }
        public static void OnForeground(bool isForeground) { }

        public static void OnDestroy()
        {
            StnComponent.Reset();
            Callback = null;
        }
    }

    public static class StnComponent
    {
        // Link states, numbered as the status values the callback receives.
        private const int kServerFailed = 2;
        private const int kConnected = 4;

        private static bool sLongLinkConnected;

        // No network here: the server addresses and the client version are not used.
        public static void SetClientVersion(uint version) { }
        public static void SetLonglinkSvrAddr(string host, ushort[] ports) { }
        public static void SetShortlinkSvrAddr(ushort port) { }

        /// <summary>The long link counts as connected while a backend handler is installed.</summary>
        public static void MakesureLonglinkConnected()
        {
            bool connected = StandInBackend.Handler != null;
            if (connected == sLongLinkConnected)
            {
                return;
            }
            sLongLinkConnected = connected;
            int status = connected ? kConnected : kServerFailed;
            MarsRuntimeComponent.Callback?.ReportConnectStatus(status, status);
        }

        public static bool LongLinkIsConnected() { return sLongLinkConnected; }

        public static void Reset() { sLongLinkConnected = false; }

        /// <summary>Runs the task in the background: request, answer, then the task end.</summary>
        public static void StartTask(TaskRuntime task)
        {
            IMarsCallback callback = MarsRuntimeComponent.Callback;
            if (callback == null)
            {
                throw new InvalidOperationException("MarsRuntimeComponent.Init has not been called");
            }
            System.Threading.Tasks.Task.Run(() =>
            {
                TaskAnswer answer;
                try
                {
                    byte[] request = callback.Req2Buf(task.taskid);
                    var handler = StandInBackend.Handler;
                    answer = handler?.Invoke(task, request)
                        ?? TaskAnswer.Error(ErrCmdType.kErrCmdNetwork, (int)MMErrException.kEctNoNetwork);
                }
                catch (Exception)
                {
                    answer = TaskAnswer.Error(ErrCmdType.kErrCmdNetwork, (int)MMErrException.kEctNoNetwork);
                }
                if (answer.ErrType == ErrCmdType.kErrCmdSucceed && callback.Buf2Resp(task.taskid, answer.Response) != 0)
                {
                    answer = TaskAnswer.Error(ErrCmdType.kErrCmdLocal, (int)MMErrException.kEctFail);
                }
                callback.OnTaskEnd(task.taskid, (int)answer.ErrType, answer.ErrCode);
            });
        }
    }
}
