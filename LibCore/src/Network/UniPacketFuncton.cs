/*
 * Protobuf RPC request that wraps the encoded request in an RPCInput naming the service, servant
 * and function, and posts it to the /proxymsg path. It uses Mars unless the channel is 1, and
 * GetParser picks the matching Mars or HTTP unipacket parser so that transport and parser agree.
 * Subclasses name the servant and function and may change the encoding.
 */
using Google.Protobuf;
using LibCore.Network.Mars;
using LibCore.Network.Parser;
using System;
using System.Collections.Generic;
using System.Net.Http;

namespace LibCore.Network
{
    public abstract class UniPacketFuncton<TRequest, TResponse> : DataFunction<TRequest> where TRequest : Google.Protobuf.IMessage where TResponse : Google.Protobuf.IMessage
    {
        protected abstract string GetServantName();
        protected abstract string GetFuncName();
        private static IParser<MarsTaskWrapper> sMarsParser = new ParseByteForUnipacketFromMars();
        private static IParser<HttpResponseMessage> sHttpParser = new ParseByteForUnipacketFromHttp();

        protected override bool UseMars()
        {
            // The inherited channel is 2, so by default these calls go through Mars.
            if (GetChannel() == 1)
            {
                return false;
            }
            return true;
        }

        public UniPacketFuncton(TRequest request) : base(request)
        {
        }

        public override bool NeedAuthed()
        {
            // These calls require an authenticated session, unlike plain HttpFunction requests.
            return true;
        }

        public override string GetCgiPath()
        {
            return "/proxymsg";
        }

        public override IParser<T> GetParser<T>()
        {
            if (UseMars())
            {
                return (IParser<T>)sMarsParser;
            }
            return (IParser<T>)sHttpParser;
        }

        public override byte[] GetRequestBody()
        {
            try
            {
                Log.L.debug(this, "getBody");

                Pb.RPCInput body = new Pb.RPCInput();
                // Obj joins the service host and the servant; for example, servant "S" gives
                // "mizhua.S".
                body.Obj = string.Format("{0}.{1}", GetServiceHost(), GetServantName());
                body.Func = GetFuncName();
                body.Req = EncodeBody();

                IDictionary<string, string> headers = GetHeaders();
                if (headers != null)
                {
                    foreach (string k in headers.Keys)
                    {
                        // Non-empty headers are copied into the Opt map of the encoded body.
                        if (!string.IsNullOrEmpty(headers[k]))
                        {
                            body.Opt.Add(k, headers[k]);
                        }
                    }
                }

                return body.ToByteArray();
            }
            catch (Exception e)
            {
                // On any failure the body is null after logging.
                Log.L.error(TAG, "send request fail: getBody error:" + e);
            }
            return null;
        }

        protected virtual Google.Protobuf.ByteString EncodeBody()
        {
            try
            {
                return request.ToByteString();
            }
            catch (Exception e)
            {
                Log.L.error(TAG, "EncodeBody error " + e);
            }
            return null;
        }

        public override string ToString()
        {
            // For servant "S" and function "F" this prints "func:mizhua,servant:S,func:F".
            return string.Format("func:{0},servant:{1},func:{2}", GetServiceHost(), GetServantName(), GetFuncName());
        }

        protected string GetServiceHost()
        {
            return "mizhua";
        }
    }
}
