/*
 * Fills a NetworkResult from a transport-specific raw result of type T.
 */
namespace LibCore.Network.Parser
{
    /// <summary>
    /// 结果解析
    /// </summary>
    public interface IParser<T>
    {
        void ParseResponse<TResponse>(NetworkResult<TResponse> networkResult, T result);
    }
}
