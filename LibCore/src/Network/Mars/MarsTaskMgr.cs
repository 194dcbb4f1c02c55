using System.Collections.Concurrent;
using mars;

namespace LibCore.Network.Mars
{
    /// <summary>
    /// Tasks handed to Mars, by task id, until Mars reports their end. MarsCallback looks the
    /// task up here when Mars asks for its request bytes or hands back its reply.
    /// </summary>
    public static class MarsTaskMgr
    {
        private static ConcurrentDictionary<int, MarsTaskWrapperBase> sTasks = new ConcurrentDictionary<int, MarsTaskWrapperBase>();

        public static void doTask(MarsTaskWrapperBase task)
        {
            Log.L.debug("MarsTaskMgr", "doTask {0}", task);
            sTasks[task.getTask().taskid] = task;
            StnComponent.StartTask(task.getTask());
        }

        public static byte[] Req2Buf(int taskId)
        {
            MarsTaskWrapperBase task;
            return sTasks.TryGetValue(taskId, out task) ? task.requestToByteArray() : null;
        }

        /// <summary>
        /// Returns the task's decode result; an unknown task gives -1.
        /// </summary>
        public static int Buf2Resp(int taskId, byte[] buffer)
        {
            MarsTaskWrapperBase task;
            return sTasks.TryGetValue(taskId, out task) ? task.onBuf2Resp(buffer).bRet : -1;
        }

        /// <summary>
        /// The task leaves the map before its completion runs, so each task completes once.
        /// </summary>
        public static void OnTaskEnd(int taskId, int errType, int errCode)
        {
            MarsTaskWrapperBase task;
            if (sTasks.TryRemove(taskId, out task))
            {
                task.onCompleted(errType, errCode);
            }
        }
    }
}
