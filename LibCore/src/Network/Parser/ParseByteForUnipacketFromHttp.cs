/*
 * Adapts an HttpResponseMessage to the shared decoder. It reads the body bytes synchronously and
 * passes them on with the success-status flag and the numeric status code.
 */
using System.Net.Http;

namespace LibCore.Network.Parser
{
    class ParseByteForUnipacketFromHttp : ParseByteForUnipacketBase<HttpResponseMessage>
    {

        public override void ParseResponse<TResponse>(NetworkResult<TResponse> networkResult, HttpResponseMessage result)
        {
            var data = result.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
            ParseToUnipacket(result.IsSuccessStatusCode, data, (int)result.StatusCode, networkResult);
        }
    }
}
