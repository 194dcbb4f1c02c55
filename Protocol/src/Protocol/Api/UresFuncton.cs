/*
 * AppFunction gives every request derived from it command ID 5 and a set of app headers, taking
 * the token from the static AppOptionHeaders.Token. UresFunction adds the "ures.UresExtObj"
 * servant, and StsGetToken names one call on it.
 */
using LibCore;
using LibCore.Network;
using Pb;
using Protocol.Api.UserStatus;
using System.Collections.Generic;
using UresPb;

namespace Protocol.Api
{
	public class AppOptionHeaders
	{
		/// <summary>
		/// Shared across the process: every AppFunction request built afterwards sends the last
		/// assigned value as X-Token, and the value is null until set.
		/// </summary>
		public static string Token
		{
			get;set;
		}
	}

	public abstract class AppFunction<TRequest, TResponse> : UniPacketFuncton<TRequest, TResponse>
		where TRequest : Google.Protobuf.IMessage
		where TResponse : Google.Protobuf.IMessage
	{

		public AppFunction(TRequest request)
			: base(request)
		{
		}

		public override int GetCmdID()
		{
			return 5;
		}

		public override IDictionary<string, string> GetHeaders()
		{
			// Discards the base result and writes into the inherited header dictionary afterwards,
			// so these entries replace any same-named entries the base added.
			base.GetHeaders();
			header["appid"] = "1";

			header["X-Token"] = AppOptionHeaders.Token;
			header["client"] = CoreValue.Instance.ClientDesc;
			header["verison"]  = CoreValue.Instance.VersionName;
			return header;
		}

	}

    public abstract class UresFunction<TRequest, TResponse> : AppFunction<TRequest, TResponse>
        where TRequest : Google.Protobuf.IMessage
        where TResponse : Google.Protobuf.IMessage
    {

        public UresFunction(TRequest request)
            : base(request)
        {
        }


        protected override string GetServantName()
        {
            return "ures.UresExtObj";
        }

    }

	public class StsGetToken : UresFunction<StsGetTokenReq, StsGetTokenRes>
	{
		public StsGetToken(StsGetTokenReq req) : base(req)
		{

		}

		protected override string GetFuncName()
		{
			return "StsGetToken";
		}
	}
}
