/*
 * One asynchronous entry point that sends a network task and returns its typed, parsed result.
 */
using System.Threading.Tasks;

namespace LibCore.Network
{
    /// <summary>
    /// 网络请求
    /// </summary>
    public interface ITransporter
    {
        Task<NetworkResult<TResponse>> Read<TResponse>(INetTask netParams);
    }
}
