using LibCore.Network;
using LibCore.Service;
using ServiceApi.User.Bean;
using System;
using System.Threading.Tasks;

namespace ServiceApi.User.BaseMgr
{
    /// <summary>
    /// Profile queries and edits. The modify calls are awaited and report a NetworkError.
    /// </summary>
    public interface IProfileManager
    {
        /// <summary>
        /// 查询用户资料
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        Task<UserBean> queryUserInfo(long id);

        /// <summary>
        /// 修改昵称
        /// </summary>
        /// <param name="nickName"></param>
        /// <returns></returns>
        Task<NetworkError> modifyNickname(string nickName);

        /// <summary>
        /// 修改性别
        /// </summary>
        /// <param name="which"></param>
        /// <returns></returns>
        Task<NetworkError> modifySex(int which);

        /// <summary>
        /// 修改签名
        /// </summary>
        /// <param name="sign"></param>
        /// <returns></returns>
        Task<NetworkError> modifySignature(string sign);

        /// <summary>
        /// 修改生日
        /// </summary>
        /// <param name="birthday"></param>
        /// <returns></returns>
        Task<NetworkError> modifyBirthday(string birthday);

        /// <summary>
        /// 修改地区
        /// </summary>
        /// <param name="area"></param>
        /// <returns></returns>
        Task<NetworkError> modifyArea(string area);

        /// <summary>
        /// 修改心情
        /// </summary>
        /// <param name="mind"></param>
        /// <returns></returns>
        Task<NetworkError> modifyMind(string mind);

        /// <summary>
        /// 获取用户等级信息
        /// </summary>
        /// <returns></returns>
        Task<NetworkError> GetMasterLevel();

        /// <summary>
        /// 查询玩家相册
        /// </summary>
        /// <param name="uid"></param>
        /// <returns></returns>
        Task<AsyncObservableCollection<MeWoPhotoBean>> queryPlayerPhoto(long uid);
        /// <summary>
        /// 上传照片结束回调
        /// </summary>
        event EventHandler<PlayerPhotoUploadCompleteArgs> PlayerPhotoUploadCompleteEvent;

        /// <summary>
        /// 新增玩家相册照片
        /// </summary>
        /// <param name="photoFilePath"></param>
        void uploadPlayerPhoto(string[] photoFilePath);

        /// <summary>
        /// 删除玩家相册照片
        /// </summary>
        /// <param name="photoId"></param>
        /// <returns></returns>
        Task<Boolean> DeletePlayerPhoto(long photoId);

        /// <summary>
        /// 查询玩家礼物墙
        /// </summary>
        /// <param name="uid"></param>
        /// <returns></returns>
        Task<NetworkError> queryPlayerGiftWall(long uid);

        /// <summary>
        /// 查询玩家勋章列表
        /// </summary>
        /// <param name="uid"></param>
        /// <returns></returns>
        Task<AsyncObservableCollection<MedalBean>> queryPlayerMedalList(long uid);

        /// <summary>
        /// 修改头像
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        Task<NetworkError> ModifyMasterIcon(string filePath);

        /// <summary>
        ///  超管操作人员
        /// </summary>
        /// <param name="Msg"></param>
        /// <returns></returns>
        Task<NetworkError> SendSuperManager(Pb.SuperManagerReq Msg);
    }

    /// <summary>
    /// The upload outcome for FeedBack. Exactly one of these methods is called.
    /// </summary>
    public interface UploadCalback
    {
        void onSuccess();

        void onFail();
    }
}
