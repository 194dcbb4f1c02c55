/*
 * Sends a user report to the server with compressed photo attachments. Each non-null file path is
 * compressed and added to the request as a photo. The server's result code is then turned into a
 * NetworkError: the success, duplicate and too-often codes all come back as ErrorType.Success with
 * code 0 and a message to show the user. Every other outcome returns the network layer's own
 * error.
 */
using LibCore;
using LibCore.Network;
using LibCore.Service;
using LibCoreUtils.Utils;
using Log;
using Protocol.Api.OldApi;
using ServiceApi.Report;
using System;
using System.Threading.Tasks;

namespace ServiceImpl.Report
{
    public class ReportService : AbsXService, IReportService
    {
        private const string TAG = " ReportServiceManager";

        public override void onStart()
        {
            base.onStart();
        }

        public async Task<NetworkError> UsersToReport(string key, string[] picFilePath, ulong targetId, string type, string remark)
        {
            Pb.ReportReq req = new Pb.ReportReq();
            req.Key = key;

            // Null entries in the array are skipped, but a null array throws when the loop starts.
            foreach (var filePath in picFilePath)
            {
                if (null != filePath)
                {
                    Pb.PhotoFile photoFile = new Pb.PhotoFile();
                    // Each image is compressed before its bytes are copied into the protobuf
                    // ByteString.
                    photoFile.Normal = Google.Protobuf.ByteString.CopyFrom(ImageUtils.CompressionImage(filePath, 10));
                    req.Files.Add(photoFile);
                }
            }

            req.TargetId = targetId;
            req.Types_ = type;
            req.Remark = remark;

            NetworkResult<ReportRes> response = await new Protocol.Api.OldApi.Report(req).Execute<ReportRes>();
            // Only a transport-level success is inspected further; a failed call goes straight to
            // the error return below.
            if (response.IsSuccess)
            {
                if (response.Response.Code == ReportRes.CODE_SUCCESS)
                {
                    L.info(TAG, "感谢您的举报，我们会尽快核实处理");
                    return new NetworkError(ErrorType.Success, 0, "感谢您的举报，我们会尽快核实处理");
                }
                else if (response.Response.Code == ReportRes.CODE_DUPLICATE)
                {
                    // A duplicate report is also returned as success, with its own message, so
                    // callers can show the message without treating it as a failure.
                    L.info(TAG, "该用户已经被举报过");
                    return new NetworkError(ErrorType.Success, 0, "该用户已经被举报过");

                }
                else if (response.Response.Code == ReportRes.CODE_TOO_OFTEN)
                {
                    L.info(TAG, "请求太频繁");
                    return new NetworkError(ErrorType.Success, 0, "请求太频繁");
                }
            }

            // Reached when the call fails, or when it succeeds with a code other than the three
            // above.
            return response.Error;
        }

    }
}
