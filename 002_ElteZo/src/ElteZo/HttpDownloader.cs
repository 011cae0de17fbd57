/*
 * Downloads one byte range of a URL straight into a local file at the matching offset, and can
 * also query a resource's total size. getNetStream sends a request with an optional Range header
 * and follows 3xx responses through the Location header. It maps other status classes to
 * user-facing error messages on the listener and returns null on failure. startDownloadFile
 * resumes from the fragment's downloaded count and reads in chunks of up to 256 KiB. It writes and
 * flushes each chunk before adding it to the count, and stops when the fragment is full or the
 * manager's Exit flag is set. The file is opened with FileShare.ReadWrite, so other handles to the
 * same file can be open at the same time.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
namespace ElteZo
{
    class HttpDownloader
    {

        public HttpDownloader()
        {
        }

        /// <summary>
        /// OpenOrCreate keeps existing bytes, so a resumed fragment does not erase data already
        /// written. On failure the error is logged and null is returned.
        /// </summary>
        static private  FileStream openFileStreamShareWrite(string path)
        {
            FileStream fs = null;
            try
            {
              fs = new FileStream(path, FileMode.OpenOrCreate, FileAccess.Write, FileShare.ReadWrite);
            }
            catch (Exception e)
            {
                Diagnostic.Error("getFileStream at OpenWrite:" + e.ToString() + "   path:" + path);
            }
            return fs;
        }
        /// <summary>
        /// Accepts a server certificate only when there are no SSL policy errors at all.
        /// </summary>
        static private bool CheckValidationResult(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
        {
            return errors == SslPolicyErrors.None;
        }
        static private Stream getNetStream(string fileURL, int startRange, int endRange, out HttpWebResponse response, ExceptionListener listener)
        {
            // ServicePointManager.ServerCertificateValidationCallback is process-wide, so this
            // assignment applies to every HTTPS request made afterwards, not just this one.
            ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(CheckValidationResult);
            var httpWebRequest = (HttpWebRequest)WebRequest.Create(fileURL);
            // A negative start sends no Range header. An end at or above start sends
            // bytes=start-end; otherwise it sends an open range, as in bytes=0- for the call (0,
            // -1).
            if (startRange >= 0)
            {
                if (endRange >= startRange)
                {
                    httpWebRequest.AddRange(startRange, endRange);
                }
                else
                {
                    httpWebRequest.AddRange(startRange);
                }
            }
            // Timeout bounds GetResponse and ReadWriteTimeout bounds each read of the body, both
            // at 10 seconds.
            httpWebRequest.Timeout = 10000;  // 10timeout
            httpWebRequest.ReadWriteTimeout = 10000; // 10second 服务器会频繁断开连接
            HttpWebResponse TempResponse;
            try
            {
                TempResponse = httpWebRequest.GetResponse() as HttpWebResponse;

            }
            catch (WebException e)
            {
                Diagnostic.Warn("GetResponse Exception:" + e.ToString());
                // Non-success statuses arrive as WebException; using its Response lets the status
                // checks below still run. The response is null when the request never reached a
                // server reply.
                TempResponse = e.Response as HttpWebResponse;
            }
            if (TempResponse == null)
            {
                response = null;
                return null;
            }
            response = TempResponse;
            HttpStatusCode statusCode = response.StatusCode;
            // Covers 200 OK through 206 Partial Content.
            if (statusCode >= HttpStatusCode.OK && statusCode <= HttpStatusCode.PartialContent)
            {
                // A resumed request needs 206 Partial Content. A 200 would restart the body at
                // byte 0 while the file is positioned at the resume offset.
                if (startRange > 0 && statusCode != HttpStatusCode.PartialContent)
                {
                    TempResponse.Close();
                    if (listener != null) listener.notifyDownloadError(0, 0, "网络响应异常，请重试！");
                    return null;
                }
                var hearders = TempResponse.Headers;
                var contentType = hearders["Content-Type"];
                var netStream = TempResponse.GetResponseStream();
                if (netStream == null)
                {
                    if (listener != null) listener.notifyDownloadError(0, 0, "网络响应异常，请重试！");
                }
                return netStream;
            }
            else if (statusCode >= HttpStatusCode.MultipleChoices && statusCode <= HttpStatusCode.TemporaryRedirect)
            {
                // Follows the redirect by recursing with the same range, and returns the final
                // response through the out parameter.
                string newFileUrl = response.GetResponseHeader("Location");
                TempResponse.Close();
                return getNetStream(newFileUrl, startRange, endRange, out response, listener);
            }
            else if (statusCode >= HttpStatusCode.BadRequest && statusCode <= HttpStatusCode.ExpectationFailed)
            {
                TempResponse.Close();
                if (listener != null) listener.notifyDownloadError(0, 0, "网络请求异常，请重试！");
                return null;
            }
            else if (statusCode >= HttpStatusCode.InternalServerError && statusCode <= HttpStatusCode.HttpVersionNotSupported)
            {
                TempResponse.Close();
                if (listener != null) listener.notifyDownloadError(0, 0, "发现服务器错误，请重试！");
                return null;
            }
            TempResponse.Close();
            if (listener != null) listener.notifyDownloadError(0, 0, "网络未知异常，请重试！");
            return null;
        }




        /**
         * HTTP URL连接下载文件 直接保存文本消息
         *
         */
        public bool startDownloadFile(string fileURL, string savePath, DownFlagment flagment, FlagmentManager flagmentManager, ExceptionListener listener)
        {
            Diagnostic.Log("[ThreadID:" + System.Threading.Thread.CurrentThread.ManagedThreadId + "] [Flagment]Index:" + flagment.mFlagmentIndex + " openFileStream");
            bool bsucc = false;

            Stream netStream = null;
            FileStream fos = null;
            try
            {
                fos = openFileStreamShareWrite(savePath);
                if (fos == null)
                {
                    Diagnostic.Error("[Flagment]Index:" + flagment.mFlagmentIndex + " 打开本地文件异常");
                    return false;
                }
                // 该处进行Seek操作需要注意判断是否文件中已经保存了该任务写入的部分内容，需要根据最后保存的文件长度进行Seek操作
                // 文件seek，start<=X<=end
                int curDownloadStartPosition = flagment.mStartRange + flagment.getDownloadCount();
                if (curDownloadStartPosition > 0)
                {
                    // The stream was just opened at position 0, so seeking from Current is the
                    // same as seeking from the start.
                    fos.Seek(curDownloadStartPosition, SeekOrigin.Current);
                }
                HttpWebResponse response;
                //web 开始下载数据的位置，要求和 目前seek的位置一致
                netStream = getNetStream(fileURL, curDownloadStartPosition, flagment.mEndRange, out response, listener);
                if (netStream == null)
                {
                    Diagnostic.Log("[ThreadID:" + System.Threading.Thread.CurrentThread.ManagedThreadId + "] [Flagment]Index:" + flagment.mFlagmentIndex + " 打开网络连接异常");
                    return false;
                }

                int bufferSize = 2 * 128 * 1024;//262144
                byte[] buff = new byte[bufferSize];
                while (!flagmentManager.Exit)
                {
                       
                    // Bytes still missing from this fragment. A negative value is reported, and
                    // any value of zero or less ends the loop.
                    int size = flagment.mFlagmentSizeTotal - flagment.getDownloadCount();
                    if (size < 0)
                    {
                        ElteZo.Diagnostic.Instance.ReportError("flagment_size", "");
                    }
                    if (size <= 0)
                    {
                        break;//分片下载锁结束
                    }
                    // Reads at most the remaining count, so a ranged response is never read past
                    // the fragment. Example: 100000 remaining reads 100000, not 262144.
                    int wantReadSize = size < bufferSize ? size : bufferSize;
                    int readSize = readFully(netStream, buff, 0, wantReadSize);
                    // Checked after the blocking read so data read during shutdown is not written.
                    if (flagmentManager.Exit)
                    {
                        break;//下载过程中应用关闭
                    }
                    // readFully returns fewer than the wanted bytes only at end of stream, so zero
                    // here means the body ended before the fragment was full.
                    if (readSize <= 0)
                    {
                        string errMsg = "[ThreadID:" + System.Threading.Thread.CurrentThread.ManagedThreadId + "[startDownloadFile] readSize is " + readSize + ", but DownloadedCount is not full!";
                        Diagnostic.Error(errMsg);
                        throw new Exception(errMsg);
                    }
                    fos.Write(buff, 0, readSize);
                    // Flushing before addDownloadCount keeps the count from exceeding what is on
                    // disk, so the next resume offset points at real data.
                    fos.Flush();

                    flagment.addDownloadCount(readSize);
                }
                // Also reached when the loop ends because Exit was set, in which case true is
                // returned for an incomplete fragment.
                bsucc = true;
                Diagnostic.Log("[ThreadID:" + System.Threading.Thread.CurrentThread.ManagedThreadId + "] [Flagment]Index:" + flagment.mFlagmentIndex + " 分片下载结束");

            }
            catch (Exception e)
            {
                bsucc = false;
                Diagnostic.Error("[ThreadID:" + System.Threading.Thread.CurrentThread.ManagedThreadId + "] [Flagment]Index:" + flagment.mFlagmentIndex + " [ERROR]HttpDownloader url=" + fileURL + " Exception:" + e.ToString());


            }
            finally
            {
                // Both streams are closed on every path, and errors from Close are ignored so one
                // failure does not skip the other.
                if (fos != null)
                {
                    try
                    {
                        fos.Close();
                    }
                    catch (Exception)
                    {

                    }
                }
                if (netStream != null)
                {
                    try
                    {
                        netStream.Close();
                    }
                    catch (Exception)
                    {

                    }
                }
            }
            return bsucc;
        }


        /**
         * 直接读取不保存
         * @param fileURL
         * @return 0的时候表示打开网络连接异常
         */
        public static int getTotalSizeInNetStream(string fileURL, ExceptionListener listener)
        {
            HttpWebResponse response;
            Stream netStream = getNetStream(fileURL, 0, -1, out response, listener);
            if (netStream == null)
            {
                return 0;
            }
            // ContentLength is -1 when the server sends no length, so without a Content-Range
            // total the result can be -1.
            int totalSize = (int)response.ContentLength;
            int totalSize2 = getTotalSizeInRange(response.GetResponseHeader("Content-Range"));
            Diagnostic.Log("ContentLength:" + totalSize + " RangeSize:" + totalSize2);
            int realTotalSize = 0;
            if (totalSize2 > 0)
            {
                realTotalSize = totalSize2;
            }
            else
            {
                realTotalSize = totalSize;
            }
            netStream.Close();
            return realTotalSize;
        }

        /// <summary>
        /// Takes the number after the last '/'. For "bytes 0-99/5000" it returns 5000. It returns
        /// -1 for a null or empty header, a missing slash, or a non-numeric total such as "*".
        /// </summary>
        static private int getTotalSizeInRange(string rangeStr)
        {
            if (rangeStr != null && rangeStr.Length > 0)
            {
                try
                {
                    int pos = rangeStr.LastIndexOf("/");
                    if (pos > 0)
                    {
                        return Int32.Parse(rangeStr.Substring(pos + 1));
                    }

                }
                catch (Exception e)
                {
                    Diagnostic.Error("[ERROR]getTotalSizeInRange:" + rangeStr + " at:" + e.ToString());

                }
            }
            return -1;
        }

        /// <summary>
        /// Repeats Read until len bytes arrive or the stream reports end, because one Read may
        /// return fewer bytes than asked. The result is the total actually read.
        /// </summary>
        public int readFully(Stream netStream, byte[] b, int off, int len)
        {
            int readSize = 0;
            while (len > 0)
            {
                int n = netStream.Read(b, off, len);
                if (n <= 0)
                {
                    break;
                }
                off += n;
                len -= n;
                readSize += n;
            }
            return readSize;
        }


    }
}
