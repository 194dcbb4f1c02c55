/*
 * Reads an HTTP reply as text, sets success from the status code, and then lets ConvertToResponse
 * turn the text into the response; subclasses override only that conversion.
 */
using LibCore.Network.Parser;
using System;
using System.Net.Http;

namespace LibCore.Network.Parser
{
    public class ParseHttpRspForString : LibCore.Network.Parser.IParser<HttpResponseMessage>
    {
        public void ParseResponse<TResponse>(NetworkResult<TResponse> networkResult, HttpResponseMessage result)
        {
            string content = result.Content.ReadAsStringAsync().GetAwaiter().GetResult();
            if (result.StatusCode.Equals(System.Net.HttpStatusCode.OK))
            {
                networkResult.IsSuccess = true;
            } else
            {
                // Code 0 has no registered message, so ToString shows the network label with
                // "(0,)". ConvertToResponse still runs after this.
                networkResult.Error = new NetworkError(ErrorType.ERROR_NETWORK, 0);
                networkResult.IsSuccess = false;
            }
            ConvertToResponse(networkResult, content);
        }

        protected virtual void ConvertToResponse<TResponse>(NetworkResult<TResponse> networkResult, string content)
        {
            // For any TResponse other than string, Response keeps its default.
            if(typeof(TResponse).Equals(typeof(string)))
            {
                networkResult.Response = (TResponse)Convert.ChangeType(content, typeof(TResponse));
            }
        }
    }
}
