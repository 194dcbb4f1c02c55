/*
 * Runs an INetTask over mars and awaits the outcome. Read wraps the task and registers a
 * completion handler that parses the reply into a NetworkResult. It then submits the task and
 * waits on a semaphore that the handler releases.
 */
using LibCore.Network.Parser;
using System.Threading;
using System.Threading.Tasks;

namespace LibCore.Network.Mars
{
    /// <summary>
    /// 从mars的请求
    /// </summary>
    class MarsTransporter : ITransporter
    {
        private const string TAG = "MarsTransporter";
        private const int MARS_TIMEOUT = 10000;

        public async Task<NetworkResult<TResponse>> Read<TResponse>(INetTask netTask)
        {
            var marsTask = new MarsTaskWrapper(netTask);
            // The count starts at zero with a maximum of one, so WaitAsync blocks until the
            // handler releases it once.
            SemaphoreSlim signal = new SemaphoreSlim(0, 1);
            NetworkResult<TResponse> networkResult = new NetworkResult<TResponse>();
            networkResult.IsSuccess = false;
            // The default is a failed result with network error -2, returned as is if the wait
            // times out.
            networkResult.Error = new NetworkError(ErrorType.ERROR_NETWORK, -2);
            marsTask.OnTaskCompeletedHandler += () =>
            {
                // The task's parser must accept MarsTaskWrapper, as ParseByteForUnipacketFromMars
                // does.
                var parser = netTask.GetParser<MarsTaskWrapper>();
                parser.ParseResponse(networkResult, marsTask);
                if (networkResult.IsSuccess)
                {
                    networkResult.Error = null;
                }
                Log.L.info(TAG, "Task[{0}] response: {1}:{2}:{3}:{4}", netTask, networkResult.IsSuccess, networkResult.Error, networkResult.RawError, networkResult.Response);
                signal.Release();
            };
            MarsTaskMgr.doTask(marsTask);
            // The wait's boolean result is not checked.
            await signal.WaitAsync(MARS_TIMEOUT);
            return networkResult;
        }
    }
}
