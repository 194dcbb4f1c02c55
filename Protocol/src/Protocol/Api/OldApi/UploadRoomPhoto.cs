/*
 * Uploads a room photo as raw bytes, with the key and a per-call t value in the path. A lock and a
 * counter shared by all instances keep t different between calls even within one millisecond. In
 * the test run environment a fixed test host is used.
 */
using System;
using LibCore.Network;
using LibCore;

namespace Protocol.Api.OldApi
{
    public class UploadRoomPhotoReq
    {
        public string Key { get; set; }

        public byte[] PhotoFileBytes { get; set; }
    }

    public class UploadRoomPhotoRes
    {
        public string result { get; set; }
    }

    public class UploadRoomPhoto : HttpFunction<UploadRoomPhotoReq>
    {
        public UploadRoomPhoto(UploadRoomPhotoReq request) :
            base(request)
        {
        }

        /// <summary>
        /// Both fields are static, so every UploadRoomPhoto instance and thread shares one lock and
        /// one counter; the counter only ever grows.
        /// </summary>
        private static Object lock_for_upload_pic_in_room = new object();
        private static int change_number = 0;

        public override string GetHost()
        {
            if (CoreValue.Instance.RunEnv == RunEnv.Test)
            {
                return "www.test-host.example";
            }
            return base.GetHost();
        }

        public override string GetCgiPath()
        {
            return "/res/uploading?header=10003&" + this.GetQueryString();
        }

        private string GetQueryString()
        {
            lock (lock_for_upload_pic_in_room)     // 加锁使其线程安全，避免生成相同时间戳
            {
                DateTime Jan1st1970 = new DateTime(1970, 1, 1);
                double unix_timestamp = DateTime.UtcNow.Subtract(Jan1st1970).TotalMilliseconds;

                // 破解多图上传，图片名字相同的问题：
                // 时间戳加上递增序号
                unix_timestamp += change_number;
                // The counter is read and incremented under the lock so that no two threads add
                // the same offset. For example, two calls in millisecond 1000 with the counter at
                // 4 get t=1004 and t=1005, leaving the counter at 6.
                change_number++;
                return "ext=jpg&key=" + this.request.Key + string.Format("&t={0}", unix_timestamp) + "&ctype=1";
            }
        }

        public override byte[] GetRequestBody()
        {
            return this.request.PhotoFileBytes;
        }

        public override string GetContentType()
        {
            return ConstContentTypes.APPLICATION_OCTET_STREAM;
        }
    }
}
