/*
 * Sends an INetTask over HTTP with one HttpClient per transporter and hands the reply to the
 * task's own parser. Read runs on the thread pool: it logs the params, builds the URL from scheme,
 * host, port and CGI path, and issues either a GET with a query string or a POST with form or
 * raw-byte content. It then blocks for the response inside the parser call. Any exception from
 * sending or parsing becomes an ERROR_NETWORK result with the timeout code.
 */
using LibCore.Network.Parser;
using LibCoreUtils.Utils;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace LibCore.Network
{
    class HttpTransporter : ITransporter
    {
        private const string TAG = "HttpTransporter";
        private HttpClient client;

        public HttpTransporter()
        {
            HttpClientHandler httpClientHandler = new HttpClientHandler();
            httpClientHandler.UseProxy = false;
            client = new HttpClient(httpClientHandler);
            // SecurityProtocol is a process-wide ServicePointManager setting, so this affects
            // every connection in the process, not just this client.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;
            // NetworkConfigure.Timeout is fixed at 10000, so each request gives up after 10
            // seconds.
            client.Timeout = TimeSpan.FromMilliseconds(NetworkConfigure.Timeout);
            client.DefaultRequestHeaders.Connection.Add("keep-alive");

            // 预请求，用来消耗掉第一次https验证长链接的时间
            client.SendAsync(new HttpRequestMessage
            {
                Method = new HttpMethod("HEAD"),
                RequestUri = new Uri(NetworkConfigure.BaseShortUri)
            });
        }

        public async Task<NetworkResult<TResponse>> Read<TResponse>(INetTask netTask)
        {
            Task<NetworkResult<TResponse>> t = Task.Run(() =>
            {
                string param = "req:";
                if (netTask.GetParams() != null)
                {
                    foreach (KeyValuePair<string, string> kv in netTask.GetParams())
                    {
                        param = param + string.Format("{0} : {1},", kv.Key, kv.Value);
                    }
                }
                Log.L.debug(TAG, "Transport host:{0},{1}", GetHost(netTask), param);

                NetworkResult<TResponse> networkResult = new NetworkResult<TResponse>();

                Task<HttpResponseMessage> processTask = null;

                if (netTask.GetMethod().Equals(Method.GET))
                {
                    processTask = client.GetAsync(GetHost(netTask) + HttpUtils.BuildQuerystring(netTask.GetParams()));
                }
                else if (netTask.GetMethod().Equals(Method.POST))
                {
                    HttpContent bytesContent = null;
                    if (netTask.GetParams() != null)
                    {
                        // Form encoding is used only when there is no body; a non-null
                        // GetRequestBody below replaces it.
                        bytesContent = new FormUrlEncodedContent(netTask.GetParams());
                    }
                    byte[] body = netTask.GetRequestBody();

                    if (body != null)
                    {
                        // Raw bytes get the task's content type and its non-empty headers as
                        // content headers; headers are not sent on the form-only or GET paths.
                        bytesContent = new ByteArrayContent(body);
                        bytesContent.Headers.Add("Content-Type", netTask.GetContentType());
                        IDictionary<string, string> headers = netTask.GetHeaders();
                        if (headers != null)
                        {
                            foreach (string k in headers.Keys)
                            {
                                if (!string.IsNullOrEmpty(headers[k]))
                                {
                                    bytesContent.Headers.Add(k, headers[k]);
                                }
                            }
                        }
                    }

                    processTask = client.PostAsync(GetHost(netTask), bytesContent);
                }
                try
                {
                    // processTask.Result blocks here, so a client timeout surfaces as an exception
                    // and lands in the catch below.
                    netTask.GetParser<HttpResponseMessage>().ParseResponse<TResponse>(networkResult, processTask?.Result);
                }
                catch (Exception)
                {
                    networkResult.IsSuccess = false;
                    networkResult.Error = new NetworkError(ErrorType.ERROR_NETWORK, NetworkError.ERROR_CODE_TIMEOUT);
                }
                return networkResult;
            });

            await t;
            return t.Result;
        }

        private string GetHost(INetTask task)
        {
            return string.Format("{0}{1}:{2}{3}", task.GetHostScheme(), task.GetHost(), task.GetHostPort(), task.GetCgiPath());
        }
    }
}
