/*
 * UserFunction ties request classes to the "user.UserExtObj" servant and inherits AppFunction's
 * command ID and headers. Each concrete class below fixes a protobuf request type, a response type
 * and the remote function name. Most classes keep the base authentication and channel settings.
 * GetPhoneUsed, GetOnOffList, GetLoginWithPhonePassword and ShowBindPhoneIds override one or both.
 * Every GetFuncName string matches its class name except in MZSearchPlayers. Because the strings
 * are literals, renaming a class never changes the call, but editing a string does.
 */
using Pb;
using Protocol.Api.UserStatus;

namespace Protocol.Api.User
{
    /// <summary>
    /// Both type parameters must be protobuf messages; the only thing this class adds over
    /// AppFunction is the servant name.
    /// </summary>
    public abstract class UserFunction<TRequest, TResponse> : AppFunction<TRequest, TResponse>
        where TRequest : Google.Protobuf.IMessage
        where TResponse : Google.Protobuf.IMessage
    {

        public UserFunction(TRequest request) : base(request)
        {
        }


        protected override string GetServantName()
        {
            return "user.UserExtObj";
        }

    }


    public class GetPhoneUsed : UserFunction<GetPhoneUsedReq, GetPhoneUsedRes>
    {
        public GetPhoneUsed(GetPhoneUsedReq req) : base(req)
        {

        }

        protected override string GetFuncName()
        {
            return "GetPhoneUsed";
        }

		/// <summary>
		/// Overrides the base so that this call is flagged as not requiring authentication.
		/// </summary>
		public override bool NeedAuthed()
		{
			return false;
		}

		/// <summary>
		/// Replaces the base channel with 1 for this call only; GetOnOffList,
		/// GetLoginWithPhonePassword and ShowBindPhoneIds return the same value.
		/// </summary>
		public override int GetChannel()
		{
			return 1;
		}
    }

    

    /// <summary>
    /// PlayerReq has to meet the protobuf constraint. It is therefore not the plain PlayerReq class
    /// in Protocol.Api.OldApi, which has no such interface and whose namespace is not imported
    /// here.
    /// </summary>
    public class GetPlayer : UserFunction<PlayerReq, PlayerRes>
    {
        public GetPlayer(PlayerReq req) : base(req)
        {

        }

        protected override string GetFuncName()
        {
            return "GetPlayer";
        }
    }

    public class GetPlayerInfoList : UserFunction<PlayerInfoListReq, PlayerInfoListRes>
    {
        public GetPlayerInfoList(PlayerInfoListReq req) : base(req)
        {

        }

        protected override string GetFuncName()
        {
            return "GetPlayerInfoList";
        }
    }

    public class GetLevel : UserFunction<LevelReq, LevelRes>
    {
        public GetLevel(LevelReq req) : base(req)
        {

        }

        protected override string GetFuncName()
        {
            return "GetLevel";
        }
    }

    public class SetUserInfo : UserFunction<UserInfoReq, UserInfoRes>
    {
        public SetUserInfo(UserInfoReq req) : base(req)
        {

        }

        protected override string GetFuncName()
        {
            return "SetUserInfo";
        }
    }

    /// <summary>
    /// Unlike the other classes, this one uses UserSetting itself as the request type rather than a
    /// dedicated request message.
    /// </summary>
    public class SetUserSetting : UserFunction<UserSetting, SetUserSettingRes>
    {
        public SetUserSetting(UserSetting req) : base(req)
        {

        }

        protected override string GetFuncName()
        {
            return "SetUserSetting";
        }
    }

    public class BindBankCard : UserFunction<BindBankCardReq, BindBankCardRes>
    {
        public BindBankCard(BindBankCardReq req) : base(req)
        {

        }

        protected override string GetFuncName()
        {
            return "BindBankCard";
        }
    }

    public class WithdrawDiamand : UserFunction<WithdrawDiamandReq, WithdrawDiamandRes>
    {
        public WithdrawDiamand(WithdrawDiamandReq req) : base(req)
        {

        }

        protected override string GetFuncName()
        {
            return "WithdrawDiamand";
        }
    }

	public class ChangePasswd : UserFunction<ChangePasswdReq, ChangePasswdRes>
	{
		public ChangePasswd(ChangePasswdReq req) : base(req)
		{

		}

		protected override string GetFuncName()
		{
			return "ChangePasswd";
		}
	}

    public class RoomWithdrawDiamand : UserFunction<RoomWithdrawDiamandReq, RoomWithdrawDiamandRes>
    {
        public RoomWithdrawDiamand(RoomWithdrawDiamandReq req) : base(req)
        {

        }

        protected override string GetFuncName()
        {
            return "RoomWithdrawDiamand";
        }
    }

    public class RoomChangeCoin : UserFunction<RoomChangeCoinReq, RoomChangeCoinRes>
    {
        public RoomChangeCoin(RoomChangeCoinReq req) : base(req)
        {

        }

        protected override string GetFuncName()
        {
            return "RoomChangeCoin";
        }
    }

	public class SettingPasswd : UserFunction<SettingPasswdReq, SettingPasswdRes>
	{
		public SettingPasswd(SettingPasswdReq req) : base(req)
		{

		}

		protected override string GetFuncName()
		{
			return "SettingPasswd";
		}
	}

    public class DiamondChangCoin : UserFunction<DiamondChangCoinReq, DiamondChangCoinRes>
    {
        public DiamondChangCoin(DiamondChangCoinReq req) : base(req)
        {

        }

        protected override string GetFuncName()
        {
            return "DiamondChangCoin";
        }
    }

    public class SuperManager : UserFunction<SuperManagerReq, SuperManagerRes>
    {
        public SuperManager(SuperManagerReq req) : base(req)
        {

        }

        protected override string GetFuncName()
        {
            return "SuperManager";
        }
    }

	public class GetOnOffList : UserFunction<GetOnOffListReq, GetOnOffListRes>
	{
		public GetOnOffList(GetOnOffListReq req) : base(req)
		{

		}

		/// <summary>
		/// Returns true explicitly and pairs it with channel 1; both overrides apply only to this
		/// call.
		/// </summary>
		public override bool NeedAuthed()
		{
			return true;
		}

		public override int GetChannel()
		{
			return 1;
		}

		protected override string GetFuncName()
		{
			return "GetOnOffList";
		}

	}
	/// <summary>
	/// The class name has an MZ prefix, but the remote function name is "SearchPlayers", so a
	/// search for the call by name has to use the string.
	/// </summary>
	public class MZSearchPlayers : UserFunction<SearchPlayersReq, SearchPlayersRes>
	{
		public MZSearchPlayers(SearchPlayersReq req) : base(req)
		{

		}

		protected override string GetFuncName()
		{
			return "SearchPlayers";
		}
	}

	public class GetPlayerGains : UserFunction<GetPlayerGainsReq, GetPlayerGainsRes>
	{
		public GetPlayerGains(GetPlayerGainsReq req) : base(req)
		{

		}

		protected override string GetFuncName()
		{
			return "GetPlayerGains";
		}
	}

	public class GetTatolGain : UserFunction<GetTatolGainReq, GetTatolGainRes>
	{
		public GetTatolGain(GetTatolGainReq req) : base(req)
		{

		}

		protected override string GetFuncName()
		{
			return "GetTatolGain";
		}
	}

    public class ReadMail : UserFunction<ReadMailReq, ReadMailRes>
    {
        public ReadMail(ReadMailReq req) : base(req)
        {

        }

        protected override string GetFuncName()
        {
            return "ReadMail";
        }
    }

    public class GetLoginWithPhonePassword : UserFunction<LoginWithPhonePasswordReq, LoginWithPhonePasswordRes>
    {
        public GetLoginWithPhonePassword(LoginWithPhonePasswordReq req) : base(req)
        {

        }

        /// <summary>
        /// Uses the same pair of overrides as GetPhoneUsed: channel 1 and no authentication.
        /// </summary>
        public override int GetChannel()
        {
            return 1;
        }

        public override bool NeedAuthed()
        {
            return false;
        }

        protected override string GetFuncName()
        {
            return "GetLoginWithPhonePassword";
        }
    }
	public class ShowBindPhoneIds : UserFunction<ShowBindPhoneIdsReq, ShowBindPhoneIdsRes>
	{
		public ShowBindPhoneIds(ShowBindPhoneIdsReq req) : base(req)
		{

		}

		/// <summary>
		/// Overrides only the channel; authentication stays at the base default.
		/// </summary>
		public override int GetChannel()
		{
			return 1;
		}

		protected override string GetFuncName()
		{
			return "ShowBindPhoneIds";
		}
	}

	public class CreateNewToken :UserFunction<CreateNewTokenReq, CreateNewTokenRes>
	{
		public CreateNewToken(CreateNewTokenReq req) : base(req)
		{

		}

		protected override string GetFuncName()
		{
			return "CreateNewToken";
		}
	}

	public class CertificationInfo : UserFunction<CertificationInfoReq,CertificationInfoRes>
	{
		public CertificationInfo(CertificationInfoReq req) : base(req) { }


		protected override string GetFuncName()
		{
			return "CertificationInfo";
		}
	}

}
