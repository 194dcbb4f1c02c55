/*
 * Feeds a completed MarsTaskWrapper's IsSuccess, raw InBuffer and ErrorCode into the shared
 * decoder; its ErrorType is not passed on.
 */
using LibCore.Network.Mars;

namespace LibCore.Network.Parser
{
    /// <summary>
    /// 解析out层数据
    /// </summary>
    class ParseByteForUnipacketFromMars : ParseByteForUnipacketBase<MarsTaskWrapper>
    {

        public override void ParseResponse<TResponse>(NetworkResult<TResponse> networkResult, MarsTaskWrapper task)
        {
            ParseToUnipacket(task.IsSuccess, task.InBuffer, task.ErrorCode, networkResult);
        }
    }
}
