/*
 * Extends the string parser by decoding the body as JSON into the response type.
 */
using LibCore.Network.Parser;
using LibCoreUtils.Utils;
using System;
using System.Net.Http;

namespace LibCore.Network.Parser
{
    class ParseHttpRspForJson : ParseHttpRspForString
    {
        private const string TAG = "ParseHttpRspForJson";

        override protected void ConvertToResponse<TResponse>(NetworkResult<TResponse> networkResult, string content)
        {
            try
            {
                // On a non-200 reply this still runs, so Response can be filled while IsSuccess
                // stays false.
                networkResult.Response = JsonUtils.DecodeObj<TResponse>(content);
                // A null decode also counts as failure; it replaces any status error with
                // ERROR_DECODE_DATA and code -1.
                if (networkResult.Response == null)
                {
                    MarkError(networkResult);
                }
            }
            catch (Exception e)
            {
                MarkError(networkResult);
                Log.L.error(TAG, "ConvertToResponse error:" + e.Message);
            }
        }

        private void MarkError<TResponse>(NetworkResult<TResponse> networkResult)
        {
            networkResult.IsSuccess = false;
            networkResult.Error = new NetworkError(ErrorType.ERROR_DECODE_DATA, NetworkError.ERROR_CODE_UNKNOWED);
        }
    }
}
