/*
 * Uploads a new icon. The raw FileBytes go out as an octet-stream body, and the path carries Key
 * and a time value. The JSON reply gives a code plus the icon string.
 */
using Newtonsoft.Json;
using LibCore.Network;
using LibCoreUtils.Utils;

namespace Protocol.Api.OldApi
{
    public class ModifyMasterIconReq
    {
        public string Key { get; set; }

        public byte[] FileBytes { get; set; }
    }

    public class ModifyMasterIconRes
    {
        public static int CODE_SUCCESS = 0;
        /// <summary>
        /// Compared against Code in the same way as CODE_SUCCESS; a reply code that is neither
        /// value matches no constant named here.
        /// </summary>
        public static int CODE_FAIL_YELLOW = 2;

        //返回码
        [JsonProperty(PropertyName = "code")]
        public int Code { get; set; }

        //存相册地址
        [JsonProperty(PropertyName = "icon")]
        public string Icon { get; set; }
    }

    public class ModifyMasterIcon : JsonFunction<ModifyMasterIconReq, ModifyMasterIconRes>
    {
        public ModifyMasterIcon(ModifyMasterIconReq request) :
            base(request)
        {
        }

        public override string GetCgiPath()
        {
            return "/res/uploading?header=10000&" + this.GetQueryString();
        }

        private string GetQueryString()
        {
            // t comes from TimeUtil.GetLocalUnixTime on each call, so paths built at different
            // moments differ in t even for the same Key.
            return "key=" + this.request.Key + "&t=" + TimeUtil.GetLocalUnixTime();
        }

        public override string GetContentType()
        {
            return ConstContentTypes.APPLICATION_OCTET_STREAM;
        }

        public override byte[] GetRequestBody()
        {
            return request.FileBytes;
        }
    }
}
