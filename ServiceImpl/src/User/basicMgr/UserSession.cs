/*
 * Holds the logged-in player's session state: a private Data object with the master profile, flag
 * info, an is-new marker and an account dictionary, plus the login type. SetPlayer,
 * SetMasterMoney, SetPlayerBillCfgInfo and SetBindPhoneInfo fill the profile from server messages.
 * The token is kept in CoreValue settings rather than in Data. reset clears the profile and flags
 * between logins but keeps the account dictionary, and GetCurrentAccount picks an entry from that
 * dictionary by phone number or id, depending on CurrentLoginType.
 */
using LibCore;
using Pb;
using ServiceApi.User;
using ServiceApi.User.Bean;
using ServiceApi.User.Event;
using ServiceApi.Room;
using System.Collections.Generic;
using System.Linq;
using LibCore.Service;
using ServiceApi.Bill;

namespace ServiceImpl.User.basicMgr
{
    public class UserSession : IUserSession
    {
        /// <summary>
        /// Groups the per-session state so that reset can reuse a single instance.
        /// </summary>
        private class Data
        {
            public bool IsNew;

            //可以通过账户查询对应的user信息
            public Dictionary<string, AccountBean> AccountDic = new Dictionary<string, AccountBean>();
            public MasterProfile masterProfile = new MasterProfile();
            public FlagInfo flagInfo = new FlagInfo();
        }


        //登陆类型，1游客登陆，2手机登陆，
        public int CurrentLoginType = 0;
        private Data mData;

        public UserSession()
        {
            // mData starts null, so this first call allocates it.
            reset();
        }

        public void reset()
        {
            // Only the first call allocates Data. Later calls clear the profile and flags in
            // place, so objects already returned by GetMasterProfile and GetFlagInfo stay the live
            // ones, and AccountDic entries are kept.
            if (mData == null)
                mData = new Data();
            else
            {
                mData.masterProfile.Clear();
                mData.flagInfo.Clear();
                mData.IsNew = false;
            } 
        }

        public MasterProfile GetMasterProfile()
        {
            return mData.masterProfile;
        }

        public FlagInfo GetFlagInfo()
        {
            return mData.flagInfo;
        }

        public Dictionary<string, AccountBean> GetAccountDic()
        {
            return mData.AccountDic;
        }

        /// <summary>
        /// The token goes to core settings under UserConstant.TOKEN_FIELD, so reset does not clear
        /// it. getToken returns an empty string when nothing is stored.
        /// </summary>
        public void setToken(string token)
        {
            CoreValue.Instance.CoreSettings.SetStringValue(UserConstant.TOKEN_FIELD, token);
        }

        public string getToken()
        {
            return CoreValue.Instance.CoreSettings.GetStringValue(UserConstant.TOKEN_FIELD, "");
        }

        public void SetPlayer(Player player, long accountFlag, Google.Protobuf.Collections.RepeatedField<Pb.Effect> effects)
        {
            mData.masterProfile.Id = player.Id;
            mData.masterProfile.Name = player.Nickname;
            mData.masterProfile.Wealth = (long)player.Wealth;
            mData.masterProfile.WealthLevel = player.WealthLevel;
            mData.masterProfile.Charm = player.Charm;
            mData.masterProfile.CharmLevel = player.CharmLevel;
            mData.masterProfile.Sex = player.Sex;
            mData.masterProfile.Id2 = player.Id2;
            mData.masterProfile.Icon = player.Icon;
            mData.masterProfile.Flag = player.Flags;
            mData.masterProfile.Flag2 = player.Flags2;
            mData.masterProfile.CreateAt = player.CreateAt;
            mData.masterProfile.Exp = player.OnlineExp;
            // The certificated flag is read from the incoming player.Flags, before flagInfo is
            // updated below.
            mData.masterProfile.IsCertificated = mData.flagInfo.getFlag(player.Flags, (int)BearFlag.CertificatedMaster);
            mData.masterProfile.Effects = ConvertUtils.GetEffects(effects.ToList());
            // Both flag values must be set before updateFlags runs.
            mData.flagInfo.FlagVal_1 = (int)player.Flags;
            mData.flagInfo.FlagVal_2 = (int)player.Flags2;
            mData.flagInfo.updateFlags();

            // Account flags arrive separately from player flags, and the ONLY_GIFT_MALL bit is
            // handed to flagInfo.FieldNumber.
            bool IsOnlyGipMall = mData.flagInfo.getFlag(accountFlag, (int)AccountFlagEnum.ONLY_GIFT_MALL);//是否只能进入礼物商城
            mData.flagInfo.FieldNumber(IsOnlyGipMall);
            
        }

        /// <summary>
        /// 设置玩家账单配置信息
        /// </summary>
        /// <param name="playerBillCfgInfo"></param>
        public void SetPlayerBillCfgInfo(BillPlayerCard playerBillCfgInfo)
        {
            // A null card only logs an error and leaves the existing BillCfgInfo unchanged.
            if (playerBillCfgInfo == null)
            {
                Log.L.error("SetPlayerBillCfgInfo: BillPlayerCard is null.");
                return;
            }

            mData.masterProfile.BillCfgInfo = new UserBillCfgInfo(playerBillCfgInfo, SC.Get<IBillOrderService>());
        }

        /// <summary>
        /// 设置绑定手机信息
        /// </summary>
        /// <param name="bindPhoneInfo"></param>
        public void SetBindPhoneInfo(BindPhoneInfo bindPhoneInfo)
        {
            if (bindPhoneInfo == null)
            {
                Log.L.error("SetBindPhoneInfo: bindPhoneInfo is null.");
                return;
            }
            mData.masterProfile.BindPhoneInfo = bindPhoneInfo;
            // The event is published after the profile holds the new info, so listeners read the
            // updated value.
            EventBus.Publish(new EventUser.PhoneChange());
        }

        public void SetMasterMoney(AssetsMoney money)
        {
            mData.masterProfile.Gold = (long)money.Gold;
            mData.masterProfile.Ticket = (int)money.GiftTicket;
            mData.masterProfile.Charge = (int)money.Charge;
            mData.masterProfile.Silver = (int)money.Silver;
        }

        public bool isSelf(long playerId)
        {
            // Either Id or Id2 identifies the current player.
            return playerId == mData.masterProfile.Id || playerId == mData.masterProfile.Id2;
        }

        public bool IsNew()
        {
            return mData.IsNew;
        }

        public void SetIsNew(bool is_new)
        {
            mData.IsNew = is_new;
        }

        /// <summary>
        /// 获取当前登录账户信息
        /// </summary>
        public AccountBean GetCurrentAccount()
        {
            // Keys are strings, so the id is formatted first; for example, Id 1001 gives the key
            // "1001". When neither key is present, a new empty AccountBean is returned instead of
            // null.
            if (mData.AccountDic.ContainsKey($"{mData.masterProfile.Id}")
                || (!string.IsNullOrEmpty(mData.masterProfile.PhoneNum) && mData.AccountDic.ContainsKey(mData.masterProfile.PhoneNum)))
            {
                // With phone login the entry is fetched by PhoneNum; otherwise it is fetched by
                // the id string.
                if (CurrentLoginType == (int)ServiceApi.User.LoginType.PHONE)
                    return mData.AccountDic[mData.masterProfile.PhoneNum];
                else 
                    return mData.AccountDic[mData.masterProfile.Id + ""];
            } 
            else
            {
                return new AccountBean();
            }

        }
    }
}
