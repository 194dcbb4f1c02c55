using FileDownloader;

namespace LibCoreUtils.Downloader
{
    /// <summary>
    /// Makes the file downloader the program uses, with its part files kept in the given folder.
    /// </summary>
    public class DownLoadUtils
    {
        public static IFileDownloader CreateDownloader(string cacheFolder)
        {
            return new HttpFileDownloader(cacheFolder);
        }
    }
}
