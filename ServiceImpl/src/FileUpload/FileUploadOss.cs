/*
 * Uploads one local file to Aliyun OSS through its SDK and reports the result with
 * FileUploadCompleteEvent. OssFileAddressInfo carries the temporary credentials, the bucket and
 * the callback URL. UploadAsync builds a client from them, puts the file under a key made from
 * UrlPath, RemoteFileName and the local extension, and attaches callback headers so OSS calls
 * CallbackUrl with the caller's variables. PutObject blocks, so the method returns only after the
 * upload has finished or failed. On success the remote name and URLs are written back into the
 * FileAddress, which is then passed to the event; an exception instead raises the event with the
 * error.
 */
using System;
using System.Collections.Generic;
using System.Net;
using Aliyun.OSS;
using Aliyun.OSS.Util;
using Aliyun.OSS.Model;
using LibCoreUtils.Utils;
using ServiceApi.FileUpload;
using System.Text;
using System.IO;

namespace ServiceImpl.FileUpload
{
    /// <summary>
    /// OSS Response callback URL address
    /// </summary>
    public class OssFileAddressInfo : RemoteAddressInfo
    {
        /// <summary>
        /// Access key ID
        /// </summary>
        public string AccessKeyID { get; set; }
        /// <summary>
        /// Access key secret
        /// </summary>
        public string AccessKeySecret { get; set; }
        /// <summary>
        /// STS sceurity token.Only need to refresh this attribute
        /// </summary>
        public string SecurityToken { get; set; }

        /// <summary>
        /// Resource bucket name
        /// </summary>
        public string BucketName { get; set; }

        /// <summary>
        /// The URL address of the file upload behind the callback
        /// </summary>
        public string CallbackUrl { get; set; }
        /// <summary>
        /// opname+yyyyMMdd + account
        /// </summary>
        public string SessionKey { get; set; }
    }


    /// <summary>
    /// File uploader
    /// </summary>
    internal class FileUploadOss : IFileUploader
    {
        /// <summary>
        /// OSS server address
        /// </summary>
        public static string OSSEndpoint = "http://oss-cn-shenzhen.aliyuncs.com";

        /// <summary>
        /// Async upload completed event
        /// </summary>
        public event EventHandler<FileUploadCompleteEventArgs> FileUploadCompleteEvent;

        /// <summary>
        /// OSSclient
        /// </summary>
        private OssClient _client;

        /// <summary>
        /// Async upload file
        /// </summary>
        /// <param name="remoteAddrInfo"></param>
        /// <param name="fileInfo"></param>
        /// <param name="callbackUserVar">key must same withe oss Variabie's variable </param>
        public void UploadAsync(RemoteAddressInfo remoteAddrInfo, FileAddress fileInfo, Dictionary<string, object> callbackUserVar)
        {
            OssFileAddressInfo ossInfo = remoteAddrInfo as OssFileAddressInfo;
            if (ossInfo == null)
            {
                // Bad arguments are thrown to the caller rather than reported through the event.
                throw new ArgumentException("It is not available OssFileAddressInfo object", "remoteAddrInfo");
            }
            if (fileInfo == null)
            {
                throw new ArgumentException("Null Object", "fileInfo");
            }
            if (string.IsNullOrEmpty(fileInfo.LocalPath))
            {
                throw new ArgumentException("LocalPath is invalid", "fileInfo");
            } 

            // A new client is built for every upload from the credentials passed in, replacing the
            // previous one.
            _client = new OssClient(OSSEndpoint, ossInfo.AccessKeyID, ossInfo.AccessKeySecret, ossInfo.SecurityToken);
            try
            {                
                string fileKey = GetRemoteFileUrl(ossInfo, fileInfo);
                ObjectMetadata metadata = BuildCallbackMetadata(ossInfo.CallbackUrl, callbackUserVar);

                // FileShare.ReadWrite lets the file be read even while another handle has it open
                // for writing.
                using (FileStream fs = File.Open(fileInfo.LocalPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    var req = new PutObjectRequest(ossInfo.BucketName, fileKey, fs, metadata);
                    PutObjectResult ret = _client.PutObject(req);

                    // A status other than OK is only logged; the upload still counts as done and
                    // the success event follows.
                    if (ret.HttpStatusCode != System.Net.HttpStatusCode.OK)
                    {
                        Log.L.warn(string.Format("FileUploadOss: maybe PutObject failed.HttpStatus={0}", ret.HttpStatusCode));
                    }

                    GetCallbackResponse(ret);
                        

                    // The remote name is the key's last segment; for example, key img/a/abc.jpg
                    // gives abc.jpg.
                    fileInfo.RemoteFileName = Path.GetFileName(fileKey);                    
                    // Path.Combine uses a backslash on Windows, so it is turned into "/" to keep
                    // RemoteUrl a web address.
                    fileInfo.RemoteUrl = Path.Combine(ossInfo.CDN, fileKey).Replace('\\', '/');
                    fileInfo.RemoteUrlCDN = ossInfo.CDN;
                    fileInfo.RemoteUrlPath = ossInfo.UrlPath;
                }
            }
            catch (Exception ex)
            {
                Log.L.error("FileUploadOss: PutObject failed. Ex=" + ex.ToString());
                FileUploadCompleteEvent?.Invoke(this,
                     new FileUploadCompleteEventArgs(
                         "FileUploadOss: PutObject failed", ex));
                return;
            }

            FileUploadCompleteEvent?.Invoke(this, new FileUploadCompleteEventArgs(fileInfo));
        }

        private static ObjectMetadata BuildCallbackMetadata(string callbackUrl, Dictionary<string, object> bodyNames)
        {
            string bodyNameJson = JsonUtils.Encode(bodyNames);
            // Each double quote in the JSON gets a backslash in front, so {"k":1} becomes
            // {\"k\":1} before it is put in the callback body.
            bodyNameJson = bodyNameJson.Replace("\"", "\\\"");
            var callbackBuilder = new CallbackHeaderBuilder(callbackUrl, null, bodyNameJson, CallbackBodyType.Url);
            var callback = callbackBuilder.Build();

            CallbackVariableHeaderBuilder builderVar = new CallbackVariableHeaderBuilder();

            foreach(KeyValuePair <string,object> kpv in bodyNames)
            {
                // Each variable goes in as x: plus its key, with the value turned to text; for
                // example, uid = 5 becomes x:uid = "5", and the key must match the one named in
                // the body.
                builderVar.AddCallbackVariable("x:" + kpv.Key, string.Format("{0}",kpv.Value));

            }            

            string calbackVar = builderVar.Build();

            ObjectMetadata metadata = new ObjectMetadata();

            metadata.AddHeader("x-oss-callback", callback);
            metadata.AddHeader("x-oss-callback-var", calbackVar);

            return metadata;
        }

        private static string GetCallbackResponse(PutObjectResult putObjectResult)
        {
            string responseBody = null;
            using (var output = putObjectResult.ResponseStream)
            {
                byte[] buf = new byte[4096];
                // A single Read of at most 4096 bytes is decoded with the system default encoding,
                // so a longer body is cut short.
                int bytesRead = output.Read(buf, 0, buf.Length);
                responseBody = System.Text.Encoding.Default.GetString(buf, 0, bytesRead);
            }           

            return responseBody;
        }

        private string GetRemoteFileUrl(OssFileAddressInfo ossInfo, FileAddress finfo)
        {
            // The key is UrlPath, then RemoteFileName, then the local extension; for example,
            // UrlPath img/a, name abc and local file photo.jpg give img/a/abc.jpg.
            string strExt = Path.GetExtension(Path.GetFileName(finfo.LocalPath));

            return Path.Combine(ossInfo.UrlPath, ossInfo.RemoteFileName).Replace('\\', '/') + strExt;
        }
    }
}
