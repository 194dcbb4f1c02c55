/*
 * Base for one network request. It holds the request object and a header map, and its overridable
 * getters tell the transport the method, scheme, host, port, path, content type, channel, command
 * id, params and body. Execute routes the call through a shared Mars or HTTP transporter depending
 * on UseMars, passing the function itself as the task that the transporter reads back from.
 * Subclasses must supply the parser and the auth flag.
 */
using LibCore.Network.Mars;
using LibCore.Network.Parser;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace LibCore.Network
{
    public abstract class DataFunction<TRequest> : INetTask, INetParams
    {
        public static string TAG = "DataFunction";
        /// <summary>
        /// Static fields belong to each closed DataFunction&lt;TRequest&gt; type, so every distinct
        /// TRequest gets its own pair of transporters, each HTTP one with its own client.
        /// </summary>
        private static MarsTransporter sMarsTransporter = new MarsTransporter();
        private static HttpTransporter sHttpTransporter = new HttpTransporter();
        /// <summary>
        /// GetHeaders returns this instance map itself, so entries added here reach the HTTP
        /// content headers and the UniPacket Opt map.
        /// </summary>
        protected IDictionary<string, string> header = new Dictionary<string, string>();
        protected TRequest request;

        public DataFunction(TRequest request)
        {
            this.request = request;
        }

        public virtual IDictionary<string, string> GetHeaders()
        {
            return header;
        }

        public virtual Method GetMethod()
        {
            return Method.POST;
        }

        public virtual IDictionary<string, string> GetParams()
        {
            return null;
        }

        public virtual string GetHostScheme()
        {
            return NetworkConfigure.HostScheme;
        }

        public virtual string GetHost()
        {
            return NetworkConfigure.ShortHost;
        }

        public virtual string GetHostPort()
        {
            return NetworkConfigure.ShortPort.ToString();
        }

        public virtual string GetContentType()
        {
            return "application/multipart-formdata";
        }

        public async Task<NetworkResult<TResponse>> Execute<TResponse>()
        {
            if (UseMars())
            {
                return await sMarsTransporter.Read<TResponse>(this);
            }
            else
            {
                return await sHttpTransporter.Read<TResponse>(this);
            }
        }

        public abstract IParser<T> GetParser<T>();

        public abstract bool NeedAuthed();

        protected virtual bool UseMars()
        {
            return false;
        }

        public virtual string GetCgiPath()
        {
            return "";
        }

        public virtual int GetCmdID()
        {
            return 0;
        }

        public virtual int GetChannel()
        {
            return 2;
        }

        public virtual byte[] GetRequestBody()
        {
            return null;
        }
    }

}
