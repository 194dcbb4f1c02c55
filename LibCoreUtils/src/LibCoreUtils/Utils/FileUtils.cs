/*
 * Static file helpers for writing text, unzipping, copying WPF application resources to disk,
 * zipping a list of files through a temporary staging folder, moving directory trees and reading a
 * stream past an offset. Some helpers catch and log failures through L and return a neutral value,
 * while others let exceptions reach the caller, as noted on each.
 */
using Log;
using System;
using System.IO;
using System.IO.Compression;
using System.Threading.Tasks;
using System.Windows;

namespace LibCoreUtils.Utils
{
    public class FileUtils
    {
        /// <summary>
        /// Creates or overwrites filePath. Any failure is logged and swallowed, so the returned
        /// task completes normally even when nothing was written.
        /// </summary>
        public static async Task WriteTextAsync(string filePath, string text)
        {
            try
            {
                using (StreamWriter outputFile = new StreamWriter(filePath))
                {
                    await outputFile.WriteAsync(text);
                }
            }
            catch (Exception ex)
            {
                L.error(string.Format(
                    "FileUtils Write text to File failed. FilePath={0} Error={1}",
                    filePath, ex));
            }
        }

        /// <summary>
        /// Appends, creating the file if needed; unlike WriteTextAsync, exceptions propagate to
        /// whoever awaits the task.
        /// </summary>
        public static async Task WriteTextAppend(string filePath, string text)
        {
            using (StreamWriter outputFile = File.AppendText(filePath))
            {
                await outputFile.WriteAsync(text);
            }
        }

        public static bool UnZipToDirectory(string zipPath, string extractPath)
        {
            // ExtractToDirectory throws if an entry's file already exists in extractPath, so
            // extracting twice into the same folder returns false. Any exception is logged and
            // gives false.
            try
            {
                ZipFile.ExtractToDirectory(zipPath, extractPath);
                return Directory.Exists(extractPath);
            }
            catch (Exception)
            {
                L.error("ZipFile", "UnZipToDirectory {0} -> {1}", zipPath, extractPath);
            }

            return false;
        }

        public static string ReadStringFromResource(string path)
        {
            // new Uri needs an absolute URI string such as a pack URI, and a relative string
            // throws here before Application.GetResourceStream is reached.
            using (StreamReader sr = new StreamReader(Application.GetResourceStream(new Uri(path)).Stream))
            {
                return sr.ReadToEnd();
            }
        }

        public static void CopyFileFromResource(string sourceFilePath, string targetFilePath)
        {
            // The resource is decoded as text and written back with StreamWriter's default
            // encoding, so this suits text resources. The target's folder is created first, and an
            // existing target file is overwritten.
            using (StreamReader sr = new StreamReader(Application.GetResourceStream(new Uri(sourceFilePath)).Stream))
            {
                if (!Directory.Exists(Path.GetDirectoryName(targetFilePath)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(targetFilePath));
                }

                using (StreamWriter sw = new StreamWriter(targetFilePath, false))
                {
                    sw.Write(sr.ReadToEnd());
                }
            }
        }

        /// <summary>
        /// Copies the files flat into %TEMP%\dy\&lt;zip name without extension&gt;, deleting any
        /// earlier staging folder first. Files that share a file name overwrite each other there,
        /// so only the last one is zipped. Returns "" if staging or removing an old archive fails,
        /// while an exception from zip creation itself propagates.
        /// </summary>
        public static string CompressFile(string zipFileName, string[] files)
        {
            string tmpDir = Path.Combine(Path.GetTempPath(),
                "dy", Path.GetFileNameWithoutExtension(zipFileName));
            try
            {
                if (Directory.Exists(tmpDir))
                {
                    Directory.Delete(tmpDir, true);
                }
                Directory.CreateDirectory(tmpDir);
                foreach (string newf in files)
                {
                    File.Copy(newf,
                        Path.Combine(tmpDir,
                            Path.GetFileName(newf)), true);
                }
            }
            catch (Exception e)
            {
                Log.L.error("文件操作失败. " + e.ToString());
                return "";
            }

            // The archive lands at %TEMP%\<zipFileName>. A previous archive there is deleted
            // because CreateFromDirectory fails when the destination file exists.
            string logZipFile = Path.Combine(Path.GetTempPath(), zipFileName);
            if (File.Exists(logZipFile))
            {
                try
                {
                    File.Delete(logZipFile);
                }
                catch (Exception ex)
                {
                    Log.L.error("删除日志压缩文件失败. " + ex.ToString());
                    return "";
                }
            }
            //压缩日志文件
            ZipFile.CreateFromDirectory(tmpDir, logZipFile);
            return logZipFile;
        }

        public static void MoveFilesRecursively(DirectoryInfo source, DirectoryInfo target)
        {
            // Move each subdirectory using recursion.
            foreach (DirectoryInfo diSourceSubDir in source.GetDirectories())
            {
                // Each target subfolder is created with CreateSubdirectory before recursing into
                // it. Source folders are left behind empty, and a file whose destination already
                // exists makes MoveTo throw.
                MoveFilesRecursively(diSourceSubDir, target.CreateSubdirectory(diSourceSubDir.Name));
            }

            // Move each file.
            target.Create();
            // target.Create has already made sure the target exists, even for a leaf folder that
            // had no subdirectories to create it.
            foreach (FileInfo fileInfo in source.GetFiles())
            {
                fileInfo.MoveTo(Path.Combine(target.FullName, fileInfo.Name));
            }
        }

        /// <summary>
        /// 读取数据流
        /// </summary>
        /// <param name="inStream">要读的Stream</param>
        /// <param name="readOffset">要开始读的位置</param>
        /// <param name="outStream">要输出的Stream</param>
        public static void ReadFullStream(Stream inStream, int readOffset, MemoryStream outStream)
        {
            // ReadPos left? then read it
            int i = 0;
            // Read may return fewer bytes than asked, so skipping loops until readOffset bytes are
            // consumed, and reaching the end of the stream first stops early. For example,
            // readOffset 1000 on a 600-byte stream skips all 600 bytes, and the copy loop then
            // writes nothing.
            if (readOffset > 0)
            {
                byte[] trashArr = new byte[readOffset];
                do
                {
                    int read = inStream.Read(trashArr, 0, readOffset - i);
                    if (read <= 0)
                    {
                        break;
                    }
                    i += read;
                } while (i < readOffset);
            }

            // Copies the rest in 512-byte blocks until Read returns 0, writing at outStream's
            // current position. Existing content after that position is overwritten and earlier
            // content is kept.
            byte[] blockBuffer = new byte[512];
            int numRead;
            while ((numRead = inStream.Read(blockBuffer, 0, blockBuffer.Length)) != 0)
            {
                outStream.Write(blockBuffer, 0, numRead);
            }
        }

        /// <summary>
        /// Creates the directory and any missing parents; an existing directory is left as it is.
        /// </summary>
        public static void CreatePath(string Path)
        {
            if (!Directory.Exists(Path))
            {
                Directory.CreateDirectory(Path);
            }
        }
    }
}
