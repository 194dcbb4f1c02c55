using System;
using System.Collections.Generic;

namespace ServiceApi.FileUpload
{
    /// <summary>
    /// Uploads to an explicit remote address. The result carries either FileInfo, or Error with
    /// InnerException, matching the two constructors of FileUploadCompleteEventArgs.
    /// </summary>
    public interface IFileUploader
    {
        /// <summary>
        /// 注册了这个事件之后，则文件上传完成之后，将不会调用该上传会话绑定的回调
        /// </summary>
        event EventHandler<FileUploadCompleteEventArgs> FileUploadCompleteEvent;

        /// <summary>
        /// 上传文件
        /// </summary>
        /// <param name="remoteAddrInfo"></param>
        /// <param name="fileInfo"></param>
        /// <param name="callbackUserVar"></param>
        void UploadAsync(RemoteAddressInfo remoteAddrInfo, FileAddress fileInfo,Dictionary<string,object> callbackUserVar);
    }
}
