using Google.Protobuf;
using LibCore.Network.Mars;
using LibCore.Network.Parser;
using Pb;
using System;
using System.Net.Http;

namespace LibCore.Network.Parser
{
    /// <summary>
    /// The whole body must be a TResponse protobuf. A non-200 status gives ERROR_NETWORK and a
    /// decode failure gives ERROR_DECODE_DATA, both with code -1.
    /// </summary>
    public class ParseHttpRspForProto : IParser<HttpResponseMessage>
    {
        private const string TAG = "ParseHttpRspForbytes";

        public void ParseResponse<TResponse>(NetworkResult<TResponse> networkResult, HttpResponseMessage result)
        {
            byte[] content = result.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
            // The result starts as a failure, and only a full decode marks it successful.
            networkResult.IsSuccess = false;
            if (result.StatusCode.Equals(System.Net.HttpStatusCode.OK))
            {
                try
                {
                    TResponse obj = Activator.CreateInstance<TResponse>();
                    ((Google.Protobuf.IMessage)obj).MergeFrom(content);
                    networkResult.Response = obj;
                    networkResult.IsSuccess = true;
                }
                catch (Exception e)
                {
                    Log.L.error(TAG, "ParseResponse error" + e);
                    networkResult.Error = new NetworkError(ErrorType.ERROR_DECODE_DATA, NetworkError.ERROR_CODE_UNKNOWED);
                }
            }
            else
            {
                networkResult.Error = new NetworkError(ErrorType.ERROR_NETWORK, NetworkError.ERROR_CODE_UNKNOWED);
            }
        }
    }

#if UNIPACKET_TASK_PROPERTY_PARSERS
    // Both classes below are declared again, in the form that builds, in ParseByteForUnipacketFromHttp.cs
    // and ParseByteForUnipacketFromMars.cs; this copy reads a Mars task property API (TaskProperty,
    // ParaseHelper, RPCOutput.Msg) that nothing provides, so it stays out of the build.
    /// <summary>
    /// The body is an RPCOutput. Ret, Opt and Msg decide success, and Rsp holds the TResponse
    /// bytes. The HTTP status is not checked.
    /// </summary>
    public class ParseByteForUnipacketFromHttp : IParser<HttpResponseMessage>
    {
        private const string TAG = "ParseMarsmsgUnipacket";

        public void ParseResponse<TResponse>(NetworkResult<TResponse> networkResult, HttpResponseMessage result)
        {
            byte[] content = result.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
            if (content == null)
            {
                networkResult.Error = new NetworkError(ErrorType.ERROR_NETWORK, NetworkError.ERROR_CODE_UNKNOWED);
                return;
            }

            Pb.RPCOutput output = new RPCOutput();
            try
            {
                output.MergeFrom(content);
                // On a server-reported failure this stops, and Response keeps its default.
                ParaseHelper.FillNetResultByErrocode<TResponse>(output.Ret, output.Opt, output.Msg, networkResult);
                if (!networkResult.IsSuccess)
                {
                    return;
                }
                TResponse response = Activator.CreateInstance<TResponse>();
                ((Google.Protobuf.IMessage)response).MergeFrom(output.Rsp);
                networkResult.Response = response;
            } catch (Exception e)
            {
                Log.L.error(TAG, "ParseResponse error" + e);
                networkResult.IsSuccess = false;
                networkResult.Error = new NetworkError(ErrorType.ERROR_DECODE_DATA, -1);
            }
        }
    }

    /// <summary>
    /// An errCode of 0 means the Mars transport succeeded. An already decoded respObject is cast as
    /// is; otherwise respData is decoded as an RPCOutput.
    /// </summary>
    public class ParseByteForUnipacketFromMars : IParser<MarsTaskWrapper>
    {
        private const string TAG = "ParseByteForUnipacketFromMars";

        public void ParseResponse<TResponse>(NetworkResult<TResponse> networkResult, MarsTaskWrapper mars_task)
        {
            TaskProperty taskProperty = mars_task.getProperty();

            string tag = TAG + mars_task.getTask().channelId;

            if (taskProperty.errCode == 0)
            {
                try
                {
                    if (taskProperty.transportParams.respObject == null)
                    {
                        try
                        {
                            if (taskProperty.transportParams.respData == null || taskProperty.transportParams.respData.Length == 0)
                            {
                                // An empty reply is reported with the transport parameters' own
                                // code and message.
                                networkResult.Error = new NetworkError(ErrorType.ERROR_NETWORK, taskProperty.transportParams.errCode, taskProperty.transportParams.errMsg);
                                return;
                            }

                            Pb.RPCOutput output = null;
                            output = new RPCOutput();
                            output.MergeFrom(taskProperty.transportParams.respData);

                            ParaseHelper.FillNetResultByErrocode<TResponse>(output.Ret, output.Opt, output.Msg, networkResult);

                            if (!networkResult.IsSuccess)
                            {
                                return;
                            }
                            TResponse response = Activator.CreateInstance<TResponse>();
                            ((Google.Protobuf.IMessage)response).MergeFrom(output.Rsp);
                            networkResult.Response = response;
                        }
                        catch (Exception exception)
                        {
                            // Decode exceptions here are logged and mark the result failed, but do not set Error.
                            Log.L.error(tag, "Exception:{0}", exception);
                            networkResult.IsSuccess = false;
                        }
                    }
                    else
                    {
                        networkResult.Response = (TResponse)taskProperty.transportParams.respObject;
                        networkResult.IsSuccess = true;
                    }
                }
                catch (Exception exception2)
                {
                    // Error carries code -1 and the exception text, and RawError keeps the task's
                    // code and message.
                    networkResult.Error = new NetworkError(ErrorType.ERROR_NETWORK, -1, exception2.Message);
                    networkResult.RawError = new NetworkError(ErrorType.ERROR_NETWORK, taskProperty.errCode, taskProperty.errMsg);
                }
                if (taskProperty.errCode == 0 && networkResult.IsSuccess)
                {
                    return;
                }
            }
            // An Error with code -1 from the catch is kept. Otherwise Error is replaced with the
            // task code made positive, e.g. errCode -5 gives 5.
            if (networkResult.Error == null || networkResult.Error.ErrorCode != -1)
            {
                networkResult.Error = new NetworkError(ErrorType.ERROR_NETWORK, Math.Abs(taskProperty.errCode), taskProperty.errMsg);
            }
        }
    }
#endif
}
