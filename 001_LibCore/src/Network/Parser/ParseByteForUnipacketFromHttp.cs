using System.Net.Http;

namespace LibCore.Network.Parser
{
    class ParseByteForUnipacketFromHttp : ParseByteForUnipacketBase<HttpResponseMessage>
    {

        public override async void ParseResponse<TResponse>(NetworkResult<TResponse> networkResult, HttpResponseMessage result)
        {
            var data = await result.Content.ReadAsByteArrayAsync();
            // Any status outside 2xx counts as a network error, and the HTTP status code becomes
            // the error code.
            ParseToUnipacket(result.IsSuccessStatusCode, data, (int)result.StatusCode, networkResult);
        }
    }
}
