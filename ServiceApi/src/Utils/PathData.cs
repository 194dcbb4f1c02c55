using ServiceApi.Room;

namespace ServiceApi.Utils
{
    /// <summary>
    /// Builds the image addresses the beans and views show.
    /// </summary>
    public class PathData
    {
        /// <summary>
        /// 根据头像Id获取头像Url (the same address as ConvertUtils.getHeadImgUrl).
        /// </summary>
        public static string getHeadImgUrl(string iconId, int index)
        {
            return ConvertUtils.getHeadImgUrl(iconId, index);
        }

        /// <summary>
        /// 聊天图片Url: the picture key under the upload host's chat folder, as a .jpg.
        /// </summary>
        public static string getChatPhoto(string key)
        {
            return UploadHost + "chat/" + key + ".jpg";
        }

        /// <summary>
        /// 交友卡片图片Url: the card key and picture index under the dating folder.
        /// </summary>
        public static string getDatingImage(string key, int index)
        {
            return UploadHost + "dating/" + key + "_" + index + ".jpg";
        }

        private const string UploadHost = "http://alpha.avatarhost.example/upload/";
    }
}
