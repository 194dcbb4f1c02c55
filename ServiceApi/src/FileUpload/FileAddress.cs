/*
 * Plain property holders for a file's local path and remote location, with the remote side split
 * into CDN host, URL path and file name.
 */
namespace ServiceApi.FileUpload
{
    public class FileAddress
    {
        public string LocalPath { get; set; }
        public string RemoteUrl { get; set; }
        public string RemoteUrlPath { get; set; }
        public string RemoteUrlCDN { get; set; }
        public string RemoteFileName { get; set; }
    }

    public class RemoteAddressInfo
    {
        public string CDN { get; set; }
        public string UrlPath { get; set; }
        public string RemoteFileName { get; set; }
    }
}
