/*
 * Uploads a local file to object storage. It first asks the server for temporary storage
 * credentials and a target name. It then builds callback variables describing a server-side action
 * for the upload type and runs FileUploadOss on a thread-pool task. Subscribers of
 * FileUploadCompleteEvent hear the result, either directly on a token failure or through the
 * uploader's own event.
 */
using System;
using System.Collections.Generic;
using Protocol.Api;
using ServiceApi.FileUpload;
using ServiceApi;

using LibCore;
using LibCore.Network;

using Google.Protobuf;

using System.IO;
using System.Threading.Tasks;

namespace ServiceImpl.FileUpload
{
	public class FileUploadService : LibCore.Service.AbsXService, IFileUploadService
	{
		public event EventHandler<FileUploadCompleteEventArgs> FileUploadCompleteEvent;

		public async void UploadAsync(string localPath, UresPb.UploadType type)
		{
			var tokenRes = await new StsGetToken(new UresPb.StsGetTokenReq { UploadType = type }).Execute<UresPb.StsGetTokenRes>();
			// A failed token request raises the event with the error text and no result, while a
			// response lacking Token or File, below, is only logged and raises nothing.
			if (!tokenRes.IsSuccess)
			{
				FileUploadCompleteEvent?.Invoke(this, new FileUploadCompleteEventArgs(tokenRes.Error.ToString(), null));
				return;
			}
			if (tokenRes.Response == null || tokenRes.Response.Token == null || tokenRes.Response.File == null)
			{
				Log.L.error("UploadAsync receive invalid response msg.");
				return;
			}
			// The next line subscribes only the handlers attached at this moment: the delegate is
			// copied, so handlers added later are not forwarded, and with none attached nothing is
			// added.
			FileUploadOss oss = new FileUploadOss();
			((IFileUploader)oss).FileUploadCompleteEvent += this.FileUploadCompleteEvent;
			var remoteFileInfo = new OssFileAddressInfo()
			{
				AccessKeyID = tokenRes.Response.Token.AccessKeyId,
				AccessKeySecret = tokenRes.Response.Token.AccessKeySecret,
				SecurityToken = tokenRes.Response.Token.SecurityToken,
				BucketName = tokenRes.Response.Token.BucketName,
				SessionKey = tokenRes.Response.Token.SessionKey,
				CallbackUrl = tokenRes.Response.Token.CallbackUrl,

				CDN = tokenRes.Response.File.FileCdn,
				RemoteFileName = tokenRes.Response.File.FileName,
				UrlPath = tokenRes.Response.File.FilePath
			};
			var localFileInfo = new FileAddress()
			{
				LocalPath = localPath
			};
			var cbVar = GenerateCallbackUserVar(remoteFileInfo, localFileInfo, type);
			await Task.Run(() => ((IFileUploader)oss).UploadAsync(remoteFileInfo, localFileInfo, cbVar));
		}

		// 回调时为该请求填充的用户变量.
		private Dictionary<string, object> GenerateCallbackUserVar(OssFileAddressInfo ossinfo, FileAddress finfo, UresPb.UploadType type)
		{
			// 需要后台服务进行的处理.
			var rpcinput = new Pb.RPCInput();
			rpcinput.Obj = "mizhua.user.UserIntObj";
			// Only BillPicture and BillVoice set Func and an empty request body; other types leave
			// both unset.
			switch (type)
			{
				case UresPb.UploadType.BillPicture:
					rpcinput.Func = "BillPicture";
					var billPicReq = new Pb.BillPictureReq();
					rpcinput.Req = billPicReq.ToByteString();
					break;
				case UresPb.UploadType.BillVoice:
					rpcinput.Func = "BillVoice";
					var billVoieReq = new Pb.BillVoiceReq();
					rpcinput.Req = billVoieReq.ToByteString();
					break;
				default:
					break;
			}
			var remoteFileUrl = GetRemoteFileUrl(ossinfo, finfo);
			rpcinput.Opt["file_url"] = remoteFileUrl;
			rpcinput.Opt["session_key"] = ossinfo.SessionKey;
			// The RPCInput, carrying the file URL and session key in Opt, is sent as Base64 text
			// under data.
			var requestString = Convert.ToBase64String(rpcinput.ToByteArray());
			return new Dictionary<string, object>
			{
				{ "upload_type", (int)type },
				{ "data", requestString },
				{ "file_url", remoteFileUrl }
			};
		}
		private string GetRemoteFileUrl(OssFileAddressInfo ossInfo, FileAddress finfo)
		{
			string fileExt = Path.GetExtension(Path.GetFileName(finfo.LocalPath));
			// For UrlPath "a/b", RemoteFileName "x" and local file "pic.png", Path.Combine gives
			// "a/b\x" on Windows, Replace turns it into "a/b/x", and the local extension makes
			// "a/b/x.png".
			return Path.Combine(ossInfo.UrlPath, ossInfo.RemoteFileName).Replace('\\', '/') + fileExt;
		}
	}
}
