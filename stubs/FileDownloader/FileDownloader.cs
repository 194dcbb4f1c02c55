// Replacement for the FileDownloader library: downloads a URL to a file with HttpClient and
// reports the end of each download through DownloadFileCompleted. Only the members the project
// calls.
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace FileDownloader
{
    /// <summary>How a download ended. Success/Succeeded and Fail/Failed are the same values.</summary>
    public enum CompletedState
    {
        Succeeded,
        Failed,
        Canceled,
        Success = Succeeded,
        Fail = Failed,
    }

    public class DownloadFileCompletedArgs : EventArgs
    {
        public DownloadFileCompletedArgs(CompletedState state, string fileName, Uri fileSource, Exception error)
        {
            State = state;
            FileName = fileName;
            FileSource = fileSource;
            Error = error;
        }

        public CompletedState State { get; }
        /// <summary>The local file the download was written to.</summary>
        public string FileName { get; }
        public Uri FileSource { get; }
        public Exception Error { get; }
    }

    public interface IFileDownloader
    {
        event EventHandler<DownloadFileCompletedArgs> DownloadFileCompleted;

        /// <summary>Starts downloading source to fileName and returns at once.</summary>
        void DownloadFileAsync(Uri source, string fileName);
    }

    /// <summary>
    /// Downloads into a part file in the cache folder and moves it to the destination when
    /// complete, so the destination never holds half a file.
    /// </summary>
    public class HttpFileDownloader : IFileDownloader
    {
        private static readonly HttpClient Client = new HttpClient();
        private readonly string cacheFolder;

        public HttpFileDownloader(string cacheFolder)
        {
            this.cacheFolder = cacheFolder;
        }

        public event EventHandler<DownloadFileCompletedArgs> DownloadFileCompleted;

        public void DownloadFileAsync(Uri source, string fileName)
        {
            Task.Run(() => Download(source, fileName));
        }

        private async Task Download(Uri source, string fileName)
        {
            string folder = string.IsNullOrEmpty(cacheFolder) ? Path.GetTempPath() : cacheFolder;
            string partFile = Path.Combine(folder, Guid.NewGuid().ToString("N") + ".part");
            CompletedState state;
            Exception error = null;
            try
            {
                Directory.CreateDirectory(folder);
                using (var response = await Client.GetAsync(source, HttpCompletionOption.ResponseHeadersRead))
                {
                    response.EnsureSuccessStatusCode();
                    using (var input = await response.Content.ReadAsStreamAsync())
                    using (var output = File.Create(partFile))
                    {
                        await input.CopyToAsync(output);
                    }
                }
                string dir = Path.GetDirectoryName(Path.GetFullPath(fileName));
                Directory.CreateDirectory(dir);
                File.Move(partFile, fileName, true);
                state = CompletedState.Succeeded;
            }
            catch (Exception e)
            {
                error = e;
                state = e is TaskCanceledException ? CompletedState.Canceled : CompletedState.Failed;
                try { File.Delete(partFile); } catch (IOException) { }
            }
            DownloadFileCompleted?.Invoke(this, new DownloadFileCompletedArgs(state, fileName, source, error));
        }
    }
}
