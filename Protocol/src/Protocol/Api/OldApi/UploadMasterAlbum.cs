/*
 * Uploads an album entry as the serialized UploadMasterAlbumReq protobuf message in an
 * octet-stream body and reads UploadMasterAlbumRes. Unlike the OldApiFunction classes that supply
 * only a proto id and a query, it overrides GetCgiPath with a fixed path.
 */
using LibCore.Network;
using Pb;
using Google.Protobuf;

namespace Protocol.Api.OldApi
{
    public class UploadMasterAlbum : OldApiFunction<UploadMasterAlbumReq, UploadMasterAlbumRes>
    {
        public UploadMasterAlbum(UploadMasterAlbumReq request) :
            base(request)
        {
        }

        public override string GetCgiPath()
        {
            return "/res/uploading?header=10001";
        }

        public override byte[] GetRequestBody()
        {
            return this.request.ToByteString().ToByteArray();
        }

        public override string GetContentType()
        {
            return ConstContentTypes.APPLICATION_OCTET_STREAM;
        }

        protected override string GetProtoId()
        {
            return "";
        }
    }
}
