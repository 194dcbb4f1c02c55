/*
 * Removes one album image. ImgId and Key go into the query of a cache servlet path, and the JSON
 * reply carries only a code.
 */
using Newtonsoft.Json;
using LibCore.Network;

namespace Protocol.Api.OldApi
{
    public class RemoveMasterAlbumReq
    {
        public long ImgId { get; set; }

        public string Key { get; set; }
    }

    public class RemoveMasterAlbumRes
    {
        public static int CODE_SUCCESS = 0;

        //返回码
        [JsonProperty(PropertyName = "code")]
        public int Code { get; set; }
    }

    public class RemoveMasterAlbum : JsonFunction<RemoveMasterAlbumReq, RemoveMasterAlbumRes>
    {
        public RemoveMasterAlbum(RemoveMasterAlbumReq request) :
            base(request)
        {
        }

        public override string GetCgiPath()
        {
            return "/cache/servlet?header=1013&" + this.GetQueryString();
        }

        private string GetQueryString()
        {
            // ImgId is a long written in decimal, so 42 gives id=42; Key is appended without
            // escaping.
            return "key=" + this.request.Key + "&id=" + this.request.ImgId;
        }
    }
}
