/*
 * Wraps System.IO file and folder calls with checksums, MD5 hashing, reads, writes, zip extraction
 * and removal lists. CreateDirectory, TryGetCRC, the create step of SaveFile, CopyTo, CreateFile
 * and ExtractZipFileInThread catch and log exceptions; the other methods let them propagate. The
 * CRC helpers all use SevenZip's CRC and feed it through a 1 MiB buffer, one chunk at a time, so
 * files read from disk are never loaded whole. ExtractZipFile and removeFileList pass each target
 * path through IsInsideFolder, so entries or list lines that resolve outside the destination
 * folder are skipped rather than written or deleted.
 */
using UnityEngine;
using System.IO;
using System;
using SevenZip;

namespace ElteZo
{
    public static class FileUtils
    {
        public static void Delete(string path)
        {
            File.Delete(path);
        }

        public static bool Exists(string path)
        {
            return File.Exists(path);
        }

        public static void Move(string sourceFileName, string destFileName)
        {
            File.Move(sourceFileName, destFileName);
        }

        /// <summary>
        /// Returns true only when the path names an existing directory; a file at that path gives
        /// false.
        /// </summary>
        public static bool IsExistsDirectory(string path)
        {
            if (Directory.Exists(path))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Creates any missing parent folders too, and an existing folder is not an error. Failures
        /// are logged and swallowed, so check IsExistsDirectory afterwards when the folder must
        /// exist.
        /// </summary>
        public static void CreateDirectory(string path)
        {
            try
            {
                Directory.CreateDirectory(path);
            }
            catch (Exception reason)
            {
                Diagnostic.Error("FileUtil BwWriteString:" + reason);
            }
        }

        /// <summary>
        /// Deletes the folder and everything inside it; a missing folder is a no-op.
        /// </summary>
        public static void DeletedDirectory(string foldPath)
        {
            if (Directory.Exists(foldPath))
            {
                Directory.Delete(foldPath, true);
            }
        }

        /// <summary>
        /// Formats the CRC as eight uppercase hex digits padded with leading zeros: a CRC of 0xABC
        /// becomes "00000ABC", and a missing file gives "00000000".
        /// </summary>
        public static string getCRCString(string path)
        {
            string ret = Convert.ToString(getCRC(path), 16).ToUpper();
            while (ret.Length < 8)
            {
                ret = "0" + ret;
            }
            return ret;
        }

        /// <summary>
        /// Returns 0 for a missing file. Otherwise it reads 1 MiB chunks until the bytes read add
        /// up to the stream length; an empty file exits after one zero-length read and yields the
        /// CRC of no data.
        /// </summary>
        public static uint getCRC(string path)
        {
            if (!File.Exists(path))
                return 0;
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                CRC crc = new CRC();
                byte[] bytes = new byte[1024*1024];
                long readTotalLen = 0;
                do
                {
                    int readLen = fs.Read(bytes, 0, bytes.Length);
                    readTotalLen += readLen;
                    crc.Update(bytes, 0, (uint)readLen);
                }
                while (readTotalLen != fs.Length);
                fs.Close();
                return crc.GetDigest();
            }
        }
        
        /// <summary>
        /// Returns the file length in bytes as an int, or 0 when the file is missing.
        /// </summary>
        public static int GetFileSize(string path)
        {
            if (!File.Exists(path))
                return 0;
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                int size = (int)fs.Length;
                fs.Close();
                return size;
            }
        }

        /// <summary>
        /// Hashes a TextAsset loaded through Resources.Load and returns 0 when no asset is found.
        /// The bytes go into the 1 MiB buffer one chunk at a time: a 2.5 MiB asset gives two full
        /// chunks and then a 0.5 MiB remainder, while exactly 2 MiB ends after two full chunks
        /// because left drops to 0 and i reaches the length.
        /// </summary>
        public static uint getResourcesCRC(string path)
        {
            TextAsset asset = Resources.Load<TextAsset>(path);
            if (asset != null)
            {
                CRC crc = new CRC();
                byte[] bytes = new byte[1024 * 1024];
                byte[] res = asset.bytes;
                int left = res.Length;
                for (int i = 0; i < res.Length; )
                {
                    if (left < bytes.Length)
                    {
                        Buffer.BlockCopy(res, i, bytes, 0, left);
                        i += left;
                        crc.Update(bytes, 0, (uint)left);
                    }
                    else
                    {
                        Buffer.BlockCopy(res, i, bytes, 0, bytes.Length);
                        i += bytes.Length;
                        left -= bytes.Length;
                        crc.Update(bytes, 0, (uint)bytes.Length);
                    }
                }
                return crc.GetDigest();
            }
            return 0;
        }

        /// <summary>
        /// Hashes length bytes starting at offset, puts the CRC in crc and returns how many bytes
        /// were hashed. A missing file, an offset at or past the end, or a length of zero or less
        /// gives 0 for both. A negative offset is treated as 0 and length is cut to what remains: a
        /// 10-byte file with offset 4 and the default length hashes 6 bytes. If a read throws, the
        /// error is logged, crc stays 0 and the return is the count read before the failure.
        /// </summary>
        public static long TryGetCRC(string path, out uint crc, long offset = 0, long length = long.MaxValue)
        {
            crc = 0;
            long totalLength = 0;
            if (File.Exists(path))
            {
                try
                {
                    CRC crcCal = new CRC();
                    using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        if (offset >= fs.Length || length <= 0)
                        {
                            return 0;
                        }

                        if (offset < 0)
                        {
                            offset = 0;
                        }

                        if (length > fs.Length - offset)
                        {
                            length = fs.Length - offset;
                        }

                        fs.Position = offset;
                        byte[] bytes = new byte[1024 * 1024];
                        while (totalLength < length)
                        {
                            int readLen;
                            // Each read asks for at most the bytes still owed, so the last chunk
                            // never goes past the requested range.
                            if (length - totalLength > bytes.Length)
                            {
                                readLen = fs.Read(bytes, 0, bytes.Length);
                            }
                            else
                            {
                                readLen = fs.Read(bytes, 0, (int)(length - totalLength));
                            }
                            
                            crcCal.Update(bytes, 0, (uint)readLen);

                            totalLength += readLen;
                        }
                    }

                    crc = crcCal.GetDigest();
                }
                catch (Exception ex)
                {
                    Diagnostic.Error("FileUtils.TryGetCRC() error : {0}", ex);
                }
            }

            return totalLength;
        }

        /// <summary>
        /// 获取文件md5
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static String getMD5(string path)
        {
            // Returns the digest as 32 uppercase hex characters. The file is opened with
            // FileShare.ReadWrite so it can be hashed while another handle writes to it; a failure
            // to open reaches the caller once the finally block has run.
            System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create();

            FileStream stream = null;
            byte[] hash = null;
            try
            {
                stream = System.IO.File.Open(path, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
                hash = md5.ComputeHash(stream);
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }
            
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (int i = 0; i < hash.Length; i++)
            {
                sb.Append(hash[i].ToString("X2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Returns null, not an empty array, when the file is missing.
        /// </summary>
        public static byte[] getDataFromFile(string filePath)
        {
            if (File.Exists(filePath))
            {
                return File.ReadAllBytes(filePath);
            }
            return null;
        }

        /// <summary>
        /// Creates or overwrites the file. It returns true whenever WriteAllBytes completes; any
        /// exception reaches the caller instead of a false result.
        /// </summary>
        public static bool WriteBytes(string path, byte[] buf)
        {
            File.WriteAllBytes(path, buf);
            return true;
        }

        /// <summary>
        /// A null array means remove the file: an existing file is deleted and the call reports
        /// true. Otherwise the file is created or truncated, and only a failure to create it is
        /// logged and reported as false.
        /// </summary>
        public static bool SaveFile(string filePath, byte[] bytes)
        {
            if (bytes == null)
            {
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
                return true;
            }
            FileStream fs = null;
            try
            {
                fs = File.Create(filePath);
            }
            catch (Exception e)
            {
                Debug.LogError(e.Message);
                return false;
            }
            fs.Write(bytes, 0, bytes.Length);
            fs.Close();
            return true;
        }


        /// <summary>
        /// 在其他线程执行解压
        /// </summary>
        /// <param name="archiveFilenameIn"></param>
        /// <param name="outFolder"></param>
        /// <param name="password"></param>
        /// <param name="callback"></param>
        public static void ExtractZipFileInThread(string archiveFilenameIn, string outFolder, string password = null, Action<int> callback = null)
        {
            // Runs the extraction on a worker thread and posts the callback back to the main
            // thread. The callback receives 0 on success and -1 when extraction throws.
            ProxyThread t = new ProxyThread();
            t.runAction = () =>
            {
                int result = 0;
                try
                {
                    ExtractZipFile(archiveFilenameIn,
                       outFolder, password);
                }
                catch (Exception ex)
                {
                    Diagnostic.Error("FileUtils.ExtractZipFileInThread() error : {0}", ex);
                    result = -1;
                }
                SystemManager.GetInstance().AddTaskInMainThread(() =>
                {
                    if (callback != null)
                        callback(result);
                });

            };
            t.start();
        }


        /// <summary>
        /// Extracts each file entry of the zip into outFolder and builds subfolders from the entry
        /// paths, so directory entries need no handling of their own. Any exception reaches the
        /// caller after the finally block has closed the archive and its file stream.
        /// </summary>
        public static void ExtractZipFile(string archiveFilenameIn, string outFolder, string password = null)
        {
            ICSharpCode.SharpZipLib.Zip.ZipFile zf = null;
            try
            {
                zf = new ICSharpCode.SharpZipLib.Zip.ZipFile(File.OpenRead(archiveFilenameIn));
                if (!string.IsNullOrEmpty(password))
                {
                    // AES encrypted entries are handled automatically
                    zf.Password = password;
                }

                foreach (ICSharpCode.SharpZipLib.Zip.ZipEntry zipEntry in zf)
                {
                    if (!zipEntry.IsFile)
                        continue;
                    String entryFileName = zipEntry.Name;
                    String fullZipToPath = Path.Combine(outFolder, entryFileName);
                    // Stops entries from escaping the folder: an entry named "../x.txt" combines
                    // to a path outside outFolder and is logged and skipped.
                    if (!IsInsideFolder(outFolder, fullZipToPath))
                    {
                        Diagnostic.Error("FileUtils ExtractZipFile skip entry:" + entryFileName);
                        continue;
                    }
                    byte[] buffer = new byte[4096]; // 4K is optimum
                    Stream zipStream = zf.GetInputStream(zipEntry);
                    // Create the file on disk
                    string directoryName = Path.GetDirectoryName(fullZipToPath);
                    // GetDirectoryName is empty for a bare name, such as outFolder "" with entry
                    // "a.txt", and Directory.CreateDirectory("") throws, so creation is skipped in
                    // that case.
                    if (directoryName.Length > 0)
                        Directory.CreateDirectory(directoryName);

                    // File.Create overwrites an existing file of the same name.
                    using (FileStream streamWriter = File.Create(fullZipToPath))
                    {
                        ICSharpCode.SharpZipLib.Core.StreamUtils.Copy(zipStream, streamWriter, buffer);
                    }
                }
            }
            finally
            {
                if (zf != null)
                {
                    zf.IsStreamOwner = true; // Makes close also shut the underlying stream
                    zf.Close(); // Ensure we release resources
                }
            }
        }

        /// <summary>
        /// GetFullPath resolves ".." segments in both paths before the ordinal, case-sensitive
        /// prefix check. A separator is added to the root so that "/data/out" does not accept
        /// "/data/output/x". An empty folder means the current directory.
        /// </summary>
        private static bool IsInsideFolder(string folder, string path)
        {
            string root = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()) && !root.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
            {
                root += Path.DirectorySeparatorChar;
            }
            return Path.GetFullPath(path).StartsWith(root, StringComparison.Ordinal);
        }

        /// <summary>
        /// Sums the uncompressed Size of every file entry by walking the archive's entry list, with
        /// no extraction. Exceptions reach the caller once the archive is closed.
        /// </summary>
        public static long GetExtractedZipSize(string filePath, string password = null)
        {
            long totalSize = 0;
            ICSharpCode.SharpZipLib.Zip.ZipFile zf = null;
            try
            {
                zf = new ICSharpCode.SharpZipLib.Zip.ZipFile(File.OpenRead(filePath));
                if (!string.IsNullOrEmpty(password))
                {
                    // AES encrypted entries are handled automatically
                    zf.Password = password;
                }

                foreach (ICSharpCode.SharpZipLib.Zip.ZipEntry zipEntry in zf)
                {
                    if (zipEntry.IsFile)
                    {
                        totalSize += zipEntry.Size;
                    }
                }
            }
            finally
            {
                if (zf != null)
                {
                    zf.IsStreamOwner = true; // Makes close also shut the underlying stream
                    zf.Close(); // Ensure we release resources
                }
            }

            return totalSize;
        }

        /// <summary>
        /// 从Removelist移除
        /// </summary>
        /// <param name="removeList_FileName"></param>
        /// <param name="destPath"></param>
        public static void removeFileList(string removeList_FileName, string destPath)
        {
            // Reads the list one relative path per line, resolves each against destPath and
            // deletes that file if it exists. Lines that resolve outside destPath are skipped. A
            // missing list file makes the whole call a no-op.
            if (File.Exists(removeList_FileName))
            {
                using (FileStream fs = File.OpenRead(removeList_FileName))
                {
                    using (StreamReader sr = new StreamReader(fs))
                    {
                        while (sr.Peek() > 0)
                        {
                            string filePath;
                            string removeFilePath = sr.ReadLine();

                            filePath = Path.Combine(destPath, removeFilePath);
                            if (!IsInsideFolder(destPath, filePath))
                            {
                                continue;
                            }
                            if(File.Exists(filePath))
                            {
                                File.Delete(filePath);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Queries Android's StatFs for the persistent data path through JNI, so it needs an
        /// Android runtime. The product is taken in long: 1,000,000 free blocks of 4096 bytes give
        /// 4,096,000,000 bytes.
        /// </summary>
        public static long GetAvailableSpace()
        {
            AndroidJavaObject stat = new AndroidJavaObject("android.os.StatFs", Application.persistentDataPath);
            long availableBlocks = stat.Call<int>("getAvailableBlocks");
            long blockSize = stat.Call<int>("getBlockSize");
            return availableBlocks * blockSize;
        }

        /// <summary>
		/// 复制文件 
		/// </summary>
		/// <param name="pathSrc"></param>
		/// <param name="pathDes"></param>
		public static bool CopyTo(string pathSrc, string pathDes, bool over)
		{
			// over allows replacing an existing destination. Any failure, including an existing
			// destination when over is false, is logged and returns false.
			try
			{
				File.Copy(pathSrc, pathDes, over);
			}
			catch (Exception ex)
			{
				Diagnostic.Error("FileUtils CopyTo:" + pathSrc + ", dest:" + pathDes + ",exception:" + ex.Message);
                return false;
			}

            return true;
        }

        /// <summary>
        /// 创建文件
        /// </summary>
        /// <param name="filePath">文件路径（全路径）</param>
        /// <param name="close">是否立即关闭文件流</param>
        /// <returns>文件流</returns>
		public static FileStream CreateFile(string filePath, bool close)
		{
			// Returns null for a null or empty path or when creation fails. With close true the
			// returned stream is already disposed and serves only as a success signal; with close
			// false the caller owns the open stream and must dispose it.
			FileStream fileStream = null;
			if (string.IsNullOrEmpty(filePath))
                return fileStream;
            try
			{
                fileStream = File.Create(filePath);

                if (close)
                {
                    fileStream.Dispose();
                }
            }
			catch (Exception ex)
			{
                Diagnostic.Error("CreateFile :" + filePath + ",exception:" + ex.Message);
			}

            return fileStream;
        }
    }
}
