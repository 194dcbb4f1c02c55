using LibCore.Service;
using System;
using UresPb;

namespace ServiceApi.FileUpload
{
    /// <summary>
    /// UploadAsync returns void, so the outcome is reported only through FileUploadCompleteEvent or
    /// the session's callback.
    /// </summary>
    public interface IFileUploadService : IXService
    {
        /// <summary>
        /// 注册了这个事件之后，则文件上传完成之后，将不会调用该上传会话绑定的回调
        /// </summary>
        event EventHandler<FileUploadCompleteEventArgs> FileUploadCompleteEvent;

        /// <summary>
        /// 上传文件
        /// </summary>
        /// <param name="localPath"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        void UploadAsync(String localPath, UploadType type);
    }
}
