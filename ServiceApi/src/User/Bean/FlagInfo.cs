using Pb;

namespace ServiceApi.User.Bean
{
    /// <summary>
    /// The logged-in user's flag words. A flag is a bit number (Pb.PlayerFlags): flag n is set
    /// when bit n of the word is 1.
    /// </summary>
    public class FlagInfo
    {
        public int FlagVal_1 { get; set; }
        public int FlagVal_2 { get; set; }
        /// <summary>Account may only enter the gift mall (AccountFlagEnum.ONLY_GIFT_MALL).</summary>
        public bool IsOnlyGiftMall { get; private set; }

        public bool getFlag(long flags, int flag)
        {
            return flag >= 0 && flag < 64 && ((flags >> flag) & 1) == 1;
        }

        /// <summary>Called after FlagVal_1/FlagVal_2 change; the words are read as they are.</summary>
        public void updateFlags()
        {
        }

        /// <summary>Keeps the account's gift-mall-only flag.</summary>
        public void FieldNumber(bool isOnlyGiftMall)
        {
            IsOnlyGiftMall = isOnlyGiftMall;
        }

        public void Clear()
        {
            FlagVal_1 = 0;
            FlagVal_2 = 0;
            IsOnlyGiftMall = false;
        }
    }

    /// <summary>Player flag bits the pages and services read (Pb.PlayerFlags).</summary>
    public class UserFlag
    {
        public const int FLAG_FIRST_CHARGE = (int)PlayerFlags.PfChargeFirst;
        public const int HighQPlayer = (int)PlayerFlags.PfHighQuality;
        public const int PlayerSinger = (int)PlayerFlags.PfSinger;
        /// <summary>Mask (not an index) of the greet bit: the settings window's third-party tab.</summary>
        public const long TripartiteChatEnable = 1L << (int)PlayerFlags.PfGreet;
    }

    /// <summary>Player flag bits of the user's own profile.</summary>
    public enum BearFlag
    {
        CertificatedMaster = PlayerFlags.PfCertification,
    }

    /// <summary>Account flag bits (of PlayerRes.AccountFlags).</summary>
    public enum AccountFlagEnum
    {
        PHONE_VERIFIED = AccountFlags.AfPhoneVerified,
        BIND_DEVICE = AccountFlags.AfBindDevice,
        ONLY_GIFT_MALL,
    }
}
