/*
 * Each server call builds a request object and awaits Execute<T>, whose result carries IsSuccess,
 * Response and Error. queryUserInfo merges two requests into one bean. All field edits go through
 * SetInfo, which changes the master profile only after the server accepts the edit. Uploads and
 * deletions of photos and the icon carry the session token.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using LibCore;
using LibCore.Network;
using Pb;
using Protocol.Api.OldApi;
using Protocol.Api.User;
using ServiceApi.Room;
using ServiceApi.User.BaseMgr;
using ServiceApi.User.Bean;
using ServiceApi.User.Event;

namespace ServiceImpl.User.basicMgr
{
    /// <summary>
    /// Player profiles: queries of any player, and the logged-in player's edits, which are written
    /// into the master profile once the server accepts them.
    /// </summary>
    public class ProfileManager : IProfileManager
    {
        /// <summary>
        /// Supplies the master profile, the token and the isSelf check used below.
        /// </summary>
        private UserSession mSession;

        /// <summary>
        /// Raised once for each path passed to uploadPlayerPhoto, whether that upload succeeded or
        /// not.
        /// </summary>
        public event EventHandler<PlayerPhotoUploadCompleteArgs> PlayerPhotoUploadCompleteEvent;

        public ProfileManager(UserSession session)
        {
            mSession = session;
        }

        /// <summary>
        /// A failed request, or an answer with no player, gives a bean with Id 0, which the callers
        /// read as an invalid ID.
        /// </summary>
        public async Task<UserBean> queryUserInfo(long id)
        {
            var result = await new GetPlayer(new Pb.PlayerReq { Id = id }).Execute<PlayerRes>();
            if (!result.IsSuccess || result.Response.Player == null)
            {
                return new UserBean();
            }
            var res = result.Response;
            UserBean bean;
            // For the logged-in player, the session is refreshed from the answer and the bean
            // comes from GetMasterProfile.
            if (mSession.isSelf(id))
            {
                mSession.SetPlayer(res.Player, res.AccountFlags, res.Effect);
                mSession.SetBindPhoneInfo(res.BindPhoneInfo);
                bean = mSession.GetMasterProfile();
            }
            else
            {
                // For other players, the bean is built from the player record alone; fields not
                // set here keep their defaults until the second request.
                bean = new UserBean
                {
                    Id = res.Player.Id,
                    Id2 = res.Player.Id2,
                    Name = res.Player.Nickname,
                    Icon = res.Player.Icon,
                    Sex = res.Player.Sex,
                    Wealth = res.Player.Wealth,
                    WealthLevel = res.Player.WealthLevel,
                    Charm = res.Player.Charm,
                    CharmLevel = res.Player.CharmLevel,
                    Exp = res.Player.OnlineExp,
                    CreateAt = res.Player.CreateAt,
                    Flag = res.Player.Flags,
                    Flag2 = res.Player.Flags2,
                    Effects = ConvertUtils.GetEffects(res.Effect.ToList())
                };
            }
            bean.Clan = res.Clan;
            // A failure of this second request does not fail the query: the bean keeps the player
            // data, and RoomId and the extra fields stay unset.
            var info = await new GetPlayerInfoList(new PlayerInfoListReq { Ids = { id } }).Execute<PlayerInfoListRes>();
            if (info.IsSuccess && info.Response.List.Count > 0)
            {
                // RoomId is taken from the first entry even when its User is null; the other
                // fields need User.
                bean.RoomId = info.Response.List[0].RoomId;
            }
            if (info.IsSuccess && info.Response.List.Count > 0 && info.Response.List[0].User != null)
            {
                var user = info.Response.List[0].User;
                bean.City = user.City;
                bean.Signature = user.Signature;
                bean.Birthday = user.Birthday;
                bean.Mind = user.Mind;
                bean.Slot = user.IntimateSlot;
                bean.ShortIdSlot = user.ShortIdSlot;
            }
            return bean;
        }

        private async Task<NetworkError> SetInfo(UserInfoReq req, Action<MasterProfile> apply)
        {
            var result = await new SetUserInfo(req).Execute<UserInfoRes>();
            if (result.IsSuccess)
            {
                // On failure the profile is left unchanged and only the error is returned to the
                // caller.
                apply(mSession.GetMasterProfile());
            }
            return result.Error;
        }

        public Task<NetworkError> modifyNickname(string nickName)
        {
            // Each edit passes its type and field to the server, and a lambda writes the same
            // value into the profile.
            return SetInfo(new UserInfoReq { Type = UserInfoType.NICKNAME, Nickname = nickName }, p => p.Name = nickName);
        }

        public Task<NetworkError> modifySex(int which)
        {
            // which is cast straight to SexType, e.g. 1 becomes SexType value 1 in both the
            // request and the profile.
            return SetInfo(new UserInfoReq { Type = UserInfoType.SEX, Sex = (SexType)which }, p => p.Sex = (SexType)which);
        }

        public Task<NetworkError> modifySignature(string sign)
        {
            return SetInfo(new UserInfoReq { Type = UserInfoType.SIGNATURE, Signature = sign }, p => p.Signature = sign);
        }

        public Task<NetworkError> modifyBirthday(string birthday)
        {
            return SetInfo(new UserInfoReq { Type = UserInfoType.BIRTHDAT, Birthday = birthday }, p => p.Birthday = birthday);
        }

        public Task<NetworkError> modifyArea(string area)
        {
            return SetInfo(new UserInfoReq { Type = UserInfoType.CITY, City = area }, p => p.City = area);
        }

        public Task<NetworkError> modifyMind(string mind)
        {
            return SetInfo(new UserInfoReq { Type = UserInfoType.MIND, Mind = mind }, p => p.Mind = mind);
        }

        public async Task<NetworkError> GetMasterLevel()
        {
            // Refreshes the charm, wealth and experience figures and ranks of the master profile
            // on success.
            var result = await new GetLevel(new LevelReq()).Execute<LevelRes>();
            if (result.IsSuccess)
            {
                var p = mSession.GetMasterProfile();
                var r = result.Response;
                p.Charm = r.Charm;
                p.CharmLevel = r.CharmLevel;
                p.CharmRank = r.CharmRank;
                p.Wealth = r.Wealth;
                p.WealthLevel = r.WealthLevel;
                p.WealthRank = r.WealthRank;
                p.Exp = (uint)r.Exp;
                p.ExpRank = r.ExpRank;
            }
            return result.Error;
        }

        /// <summary>
        /// The album as the server lists it: one bean a photo.
        /// </summary>
        public async Task<AsyncObservableCollection<MeWoPhotoBean>> queryPlayerPhoto(long uid)
        {
            var list = new AsyncObservableCollection<MeWoPhotoBean>();
            var result = await new GetPlayerPhoto(new Protocol.Api.OldApi.PlayerReq { Uid = uid }).Execute<ImageInfoList>();
            // A failed request gives an empty list, not an error.
            if (result.IsSuccess)
            {
                foreach (var photo in result.Response.List)
                {
                    list.Add(new MeWoPhotoBean());
                }
            }
            return list;
        }

        /// <summary>
        /// Uploads each photo in turn; the end of each is told through PlayerPhotoUploadCompleteEvent.
        /// </summary>
        public async void uploadPlayerPhoto(string[] photoFilePath)
        {
            foreach (var path in photoFilePath)
            {
                // Each upload is awaited before the next file is read, so files go up one at a
                // time in the given order.
                var req = new UploadMasterAlbumReq { Key = mSession.getToken(), Img = Google.Protobuf.ByteString.CopyFrom(File.ReadAllBytes(path)) };
                var result = await new UploadMasterAlbum(req).Execute<UploadMasterAlbumRes>();
                // A failed upload still raises the event, with a null bean and the request's
                // error.
                var bean = result.IsSuccess ? new SolneMexPhotoBean() : null;
                PlayerPhotoUploadCompleteEvent?.Invoke(this, new PlayerPhotoUploadCompleteArgs(bean, path, result.Error));
            }
        }

        public async Task<bool> DeletePlayerPhoto(long photoId)
        {
            var result = await new RemoveMasterAlbum(new RemoveMasterAlbumReq { ImgId = photoId, Key = mSession.getToken() }).Execute<RemoveMasterAlbumRes>();
            // True needs both a successful request and the success code in the response.
            return result.IsSuccess && result.Response.Code == RemoveMasterAlbumRes.CODE_SUCCESS;
        }

        public async Task<NetworkError> queryPlayerGiftWall(long uid)
        {
            // Only the request's error is returned; the gift list in the response is not used.
            var result = await new GetPlayerGift(new Protocol.Api.OldApi.PlayerReq { Uid = uid }).Execute<PlayerGiftList>();
            return result.Error;
        }

        /// <summary>
        /// The medals as the server lists them: one bean a medal.
        /// </summary>
        public async Task<AsyncObservableCollection<MedalBean>> queryPlayerMedalList(long uid)
        {
            var list = new AsyncObservableCollection<MedalBean>();
            var result = await new GetMedalList(new Protocol.Api.OldApi.PlayerReq { Uid = uid }).Execute<MedalList>();
            if (result.IsSuccess)
            {
                foreach (var medal in result.Response.List)
                {
                    list.Add(new MedalBean());
                }
            }
            return list;
        }

        public async Task<NetworkError> ModifyMasterIcon(string filePath)
        {
            var req = new ModifyMasterIconReq { Key = mSession.getToken(), FileBytes = File.ReadAllBytes(filePath) };
            var result = await new ModifyMasterIcon(req).Execute<ModifyMasterIconRes>();
            // There are three outcomes: a request failure returns its error, a refusing code
            // returns a Handle error carrying that code, and success stores the new icon,
            // publishes MasterIconChange and returns null.
            if (!result.IsSuccess)
            {
                return result.Error;
            }
            if (result.Response.Code != ModifyMasterIconRes.CODE_SUCCESS)
            {
                return new NetworkError(ErrorType.Handle, result.Response.Code);
            }
            mSession.GetMasterProfile().Icon = result.Response.Icon;
            EventBus.Publish(new EventUser.MasterIconChange());
            return null;
        }

        public async Task<NetworkError> SendSuperManager(SuperManagerReq Msg)
        {
            // Sends the caller's request as given and returns only the error.
            var result = await new SuperManager(Msg).Execute<SuperManagerRes>();
            return result.Error;
        }
    }
}
