/*
 * Shared decoding for both transports. ParseToUnipacket turns a success flag, a byte payload and
 * an error code into a NetworkResult. The bytes are read as an RPCOutput envelope. When Ret is 0,
 * its Rsp is merged into a new TResponse; otherwise Ret and Desc become an ERROR_BIZ error.
 */
using Google.Protobuf;
using Pb;
using System;

namespace LibCore.Network.Parser
{
    /// <summary>
    /// 解析出来的外层roo数据包
    /// </summary>
    abstract class ParseByteForUnipacketBase<T> : IParser<T>
    {
        private const string TAG = "ParseByteForUnipacket";

        public abstract void ParseResponse<TResponse>(NetworkResult<TResponse> networkResult, T result);

        protected void ParseToUnipacket<TResponse>(bool isSuccess, byte[] data, int errorCode, NetworkResult<TResponse> networkResult)
        {
            // Starts as a failure, so every early return leaves IsSuccess false.
            networkResult.IsSuccess = false;
            if (isSuccess)
            {
                RPCOutput response;
                try
                {
                    response = RPCOutput.Parser.ParseFrom(data);
                }
                catch (Exception e)
                {
                    Log.L.error(TAG, "ParseResponse error" + e);
                    networkResult.Error = new NetworkError(ErrorType.ERROR_DECODE_DATA, NetworkError.ERROR_CODE_UNKNOWED);
                    return;
                }
                if (response.Ret == 0)
                {
                    try
                    {
                        // TResponse needs a public parameterless constructor and must implement
                        // IMessage. Otherwise the exception is only logged, IsSuccess stays false
                        // and Error keeps its earlier value.
                        TResponse unpackedResponse = Activator.CreateInstance<TResponse>();
                        ((IMessage)unpackedResponse).MergeFrom(response.Rsp);
                        networkResult.Response = unpackedResponse;
                        networkResult.ExtParams = response.Opt;
                        networkResult.IsSuccess = true;
                    }
                    catch (Exception e)
                    {
                        Log.L.error(TAG, "ParseResponse error" + e);
                    }
                }
                else
                {
                    networkResult.Error = new NetworkError(ErrorType.ERROR_BIZ, response.Ret, response.Desc);
                }
            }
            else
            {
                // This is a transport failure, so errorCode carries the HTTP status or the mars
                // error code.
                networkResult.Error = new NetworkError(ErrorType.ERROR_NETWORK, errorCode, "");
            }
        }
    }
}
