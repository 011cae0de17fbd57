/*
 * Coordinates a resumable multi-threaded HTTP download. Setup runs on Unity's main thread and
 * starts a repeating progress timer. The real start then runs on a worker thread. It checks free
 * space, restores saved fragment progress for the same URL or probes the size and preallocates a
 * temporary file, and starts up to eight DownloadTask workers that share one FlagmentManager. Each
 * timer tick saves progress and reports speed. When a task ends and every byte is counted with no
 * fragment in flight, the CRC is verified and the temporary file is moved into place. Any error
 * stops the download and shows one retry dialog, and restarting can rotate to the next mirror URL.
 */
using UnityEngine;
using System.IO;
using System.Security.Cryptography;
using System.Collections.Generic;
using System;

namespace ElteZo
{
    public class HttpDownloadService : TaskListener, ExceptionListener
    {
        private int ID_HASH;
        private string fileURL;
        private string destPath;
        private int totalSize = -1;
        private int MAX_THREAD_COUNT = 4;
        private DownloadListener downloadListener;
        private float freCallback = 1;
        private GameObject gameObject;
        private uint verifyCRC = 0;
        private FlagmentManager flagMgr;
        private int totalSizeAllFlagment;

        private Timer progressTimer;

        private long downloadStartTime;
        private long downloadEndTime;

        /// <summary>
        /// Saved progress lives in destPath plus ".ccfg" and the partial data in destPath plus
        /// ".ctmp".
        /// </summary>
        private static readonly string cfg_dotName = ".ccfg";
        private static readonly string tempFile_dotName = ".ctmp";

        private string cfgPath;
        private string tempPath;

        private string IDFlag_NotifyRetryDialog = null;

        private object SyncLock = new object();

        public int Retry_Times = 3;
        private bool finished = false;
        /// <summary>
        /// This overload wraps the three delegates in a DownloadListenerWrapper, so by default they
        /// are called on the main thread.
        /// </summary>
        public void startDownloadService(string fileURL, string destPath, int totalSize,
            int MAX_THREAD_COUNT, System.Action<int, int, string> funcNotifyDownloadStart, System.Action<int, int, int> funcNotifyDownloadProgress,
            System.Action<int, int, string> funcNotifyDownloadEnd, GameObject gameObject = null, float freCallback = 1, uint verifyCRC = 0)
        {
            var _downloadListener = new DownloadListenerWrapper();
            _downloadListener.setDownloadListenerAction(funcNotifyDownloadStart, funcNotifyDownloadProgress, funcNotifyDownloadEnd);

            startDownloadService(fileURL, destPath, totalSize, MAX_THREAD_COUNT, _downloadListener, gameObject, freCallback, verifyCRC);
        }

        /// <summary>
        /// Setup must run on the main thread. If this is called from another thread, the setup is
        /// queued through TaskInMainThread and runs later; otherwise it runs immediately. The setup
        /// defaults gameObject, starts the timer, and then starts a ProxyThread so the blocking
        /// size probe and file allocation stay off the main thread.
        /// </summary>
        public void startDownloadService(string fileURL, string destPath, int totalSize,
            int MAX_THREAD_COUNT, DownloadListener downloadListener, GameObject gameObject = null, float freCallback = 1, uint verifyCRC = 0)
        {
            var thread_id = System.Threading.Thread.CurrentThread.ManagedThreadId;
            System.Action task = () =>
            {
                if (gameObject == null)
                {
                    gameObject = SystemManager.GetInstance().gameObject;
                }

                this.gameObject = gameObject;

                ProxyThread thread = new ProxyThread();
                thread.runAction = () =>
                {
                    startDownloadServiceImp(fileURL, destPath, totalSize,
                     MAX_THREAD_COUNT, downloadListener, freCallback, verifyCRC);
                };
                // The progress timer is set before the download starts, so a download that ends at
                // once still finds it to stop.
                if (gameObject != null)
                {
                    progressTimer = Timer.StartTimer(gameObject, new EventHandler<EventArgs>(progressCallback), freCallback, true, false);
                }
                thread.start();
            };
            if (thread_id != SystemManager.GetInstance().ID_MainThread)
            {
                SystemManager.GetInstance().TaskInMainThread += task;
            }
            else
            {
                task();
            }

        }
        //缓存代理
        private List<string> _proxyUrlList = new List<string>();
        /// <summary>
        /// Static, so the host list is shared by every service instance.
        /// </summary>
        public static List<string> ProxyList = new List<string>()
        {
            "download.mirror.example"
        };

        public void CreateProxyUrlList(string fileURL)
        {
            _proxyUrlList.Clear();
            //这个必须要放在第一个
            _proxyUrlList.Add(fileURL);
            // The setting GAME_DOWNLOAD_PROXY (see README; hosts, comma-separated) replaces the proxy host list.
            if (Environment.GetEnvironmentVariable("GAME_DOWNLOAD_PROXY") != null) ProxyList = new List<string>(Environment.GetEnvironmentVariable("GAME_DOWNLOAD_PROXY").Split(','));
            if (ProxyList != null && ProxyList.Count > 0)
            {
                String fileProtocol = null;
                String fileSuffixUrl = null;
                if (fileURL.ToLower().StartsWith("http://"))
                {
                    fileProtocol = "http://";
                    fileSuffixUrl = fileURL.Substring(fileProtocol.Length);
                }
                else if (fileURL.ToLower().StartsWith("https://"))
                {
                    fileProtocol = "https://";
                    fileSuffixUrl = fileURL.Substring(fileProtocol.Length);
                }
                else
                {
                    fileProtocol = "http://";
                    fileSuffixUrl = fileURL;
                }
                foreach (string proxy in ProxyList)
                {
                    string proxyUrl = fileProtocol + proxy + "/" + fileSuffixUrl;
                    _proxyUrlList.Add(proxyUrl);

                }
            }
        }

        private int _retryTimes = 0;
        private int _proxyIndex = 0;
        /// <summary>
        /// The modulo wraps _proxyIndex so that repeated increments cycle through the mirrors and
        /// back to the original URL. Example: with 3 entries, index 4 selects entry 1. If the list
        /// is empty, the stored fileURL is returned.
        /// </summary>
        public string GetProxyUrl()
        {
            if (_proxyUrlList != null && _proxyUrlList.Count > 0)
            {
                _proxyIndex = _proxyIndex % _proxyUrlList.Count;
                return _proxyUrlList[_proxyIndex];
            }
            else
            {
                return fileURL;
            }
        }
        /// <summary>
        /// Runs on the worker thread started in startDownloadService and blocks through the size
        /// probe and file allocation.
        /// </summary>
        private void startDownloadServiceImp(string fileURL, string destPath, int totalSize,
            int MAX_THREAD_COUNT, DownloadListener downloadListener, float freCallback = 1, uint verifyCRC = 0)
        {
            Diagnostic.Log("startDownloadService url:" + fileURL
                + "\ndestPath:" + destPath
                + "\n totalSize:" + totalSize
                + "   MAX_THREAD_COUNT:" + MAX_THREAD_COUNT);
            finished = false;
            CreateAllParentDirs(destPath);
            CreateProxyUrlList(fileURL);
            Diagnostic.Log("startDownloadService ProxyUrl = {0}", GetProxyUrl());

            downloadStartTime = System.DateTime.Now.Ticks;
            this.fileURL = fileURL;
            this.destPath = destPath;
            this.totalSize = totalSize;
            this.MAX_THREAD_COUNT = MAX_THREAD_COUNT;
            this.downloadListener = downloadListener;
            this.freCallback = freCallback;
            this.verifyCRC = verifyCRC;

            tempPath = destPath + tempFile_dotName;
            cfgPath = destPath + cfg_dotName;
            // The URL's hash is the key stored in the .ccfg file, so progress saved for a
            // different URL at the same path is not restored.
            ID_HASH = fileURL.GetHashCode();
            IDFlag_NotifyRetryDialog = "NotifyRetryDialog@HttpDownloadService ID_HASH:" + ID_HASH;


            // 增加存储空间检测功能
            long space_usable = Native.GetAvailableSize(Path.GetDirectoryName(destPath)) - 50 * 1024;
            if (space_usable <= 0)
            {
                space_usable = 0;
            }
            if (space_usable == 0)
            {
                // 存储空间不足  void
                notifyMemoryFull(0, -1, "存储空间严重不足,请清理重试!", space_usable);
                return;
            }

            // Makes at most Retry_Times attempts. A null manager caused by too little space
            // reports the shortage and stops. Any other null result or exception moves on to the
            // next attempt, and a valid manager ends the loop.
            for (var i = Retry_Times; i > 0; i--)
            {
                flagMgr = null;
                try
                {
                    // totalSize is passed by ref so a size probed over HTTP is visible to the
                    // space check below.
                    flagMgr = createFlagmentManager(fileURL, ref totalSize, space_usable); // 线程内部调用
                    if (flagMgr == null)
                    {
                        if (totalSize >= space_usable)
                        {
                            // 存储空间不足  null
                            notifyMemoryFull(0, totalSize, "存储空间不足,请清理" + ((totalSize - space_usable) / 1024 / 1024 + 1) + "M以上，然后重试！", space_usable);
                            return;
                        }
                        continue;
                    }
                }
                catch (Exception e)
                {
                    Diagnostic.Error("[ERROR]createFlagmentManager at:" + e.ToString());
                    continue;
                }
                // flagMgr rightness
                break;
            }
            if (flagMgr == null)
            {
                Diagnostic.Error("[ERROR]FlagmentManager is NULL");
                askRetryDownload("网络响应异常,请检查网络后重试。");
                return;
            }

            totalSizeAllFlagment = flagMgr.getTotalSize();
            //	进度初始化
            if (downloadListener != null)
            {
                // The first argument passed here is the fragment count, not a byte count.
                downloadListener.notifyDownloadStart(flagMgr.getFlagmentCount(), totalSize, "开始下载");
            }
            // 配置线程数
            int currentThreadCount = MAX_THREAD_COUNT;
            if (currentThreadCount < 1)
            {
                //线程数量 由碎片数量决定
                currentThreadCount = flagMgr.getFlagmentCount() / 3;
                if (currentThreadCount < 1)
                {
                    currentThreadCount = 1;
                }
            }
            else if (currentThreadCount > 8)
            {
                // 有MAX_THREAD
                currentThreadCount = 8;
            }

            // Threads beyond the fragment count would find nothing to fetch.
            if (currentThreadCount > flagMgr.getFlagmentCount())
            {
                currentThreadCount = flagMgr.getFlagmentCount();
            }

            for (int i = 0; i < currentThreadCount; ++i)
            {
                ProxyThread thread = new ProxyThread();
                // Each task is given the URL selected at this moment. This service receives both
                // its task events and its errors.
                ITask task = new DownloadTask(GetProxyUrl(), tempPath, flagMgr, this, this);
                thread.getTaskList().add(task);
                thread.start();
            }
        }

        /// <summary>
        /// Resumes only when both the temporary file and the .ccfg file exist and the stored key
        /// matches. Otherwise it builds a fresh plan with all counts at zero. If the temporary file
        /// exists without a .ccfg file, no space is allocated and the whole file is fetched again
        /// into the existing file.
        /// </summary>
        private FlagmentManager createFlagmentManager(string fileURL, ref int totalSize, long limit_max_size)
        {

            if (System.IO.File.Exists(tempPath) && System.IO.File.Exists(cfgPath))//尝试还原进度
            {
                try
                {
                    // Sizes of (0, 0) produce an empty manager that DeserializeFromFile fills,
                    // avoiding a division by a zero fragment size.
                    FlagmentManager flagmentManager = new FlagmentManager(0, 0);
                    bool deserializeResult = flagmentManager.DeserializeFromFile(cfgPath, ID_HASH);
                    if (deserializeResult)
                    {
                        return flagmentManager;
                    }
                }
                catch (Exception e)
                {
                    Diagnostic.Error("[ERROR]createFlagmentManager at:" + e.ToString());
                }
            }

            if (totalSize <= 0)
            {
                totalSize = HttpDownloader.getTotalSizeInNetStream(GetProxyUrl(), this);
                if (totalSize <= 0)
                {
                    Diagnostic.Error("HttpDownloadService: GetFileSize Error");
                    return null;
                }
            }

            if (!System.IO.File.Exists(tempPath))//文件不存在
            {
                // Returning null here, rather than throwing, lets the caller tell a storage
                // shortage apart from a network failure.
                if (totalSize >= limit_max_size)//剩余存储不足 不停的做重试操作
                {
                    return null;
                }
                // 	空间验证后可以安全的分配指定大小的空间
                Stream createOutputStream = new FileStream(tempPath, FileMode.Create);
                // SetLength gives the file its final size up front so workers can write their
                // ranges at any offset.
                createOutputStream.SetLength(totalSize);
                createOutputStream.Close();
            }

            // Fragment size grows with the file: above 100 MB it is 8 MB, above 40 MB it is 4 MB,
            // above 10 MB it is 2 MB, above 4 MB it is 1 MB, and otherwise it is 512 KB capped at
            // the file size. Example: a 50 MB file gets 4 MB fragments, which makes 13 of them
            // (12.5 rounded up).
            int FLAGMENT_SIZE;
            if (totalSize > 100 * 1024 * 1024)
            {
                FLAGMENT_SIZE = 8 * 1024 * 1024;
            }
            else if (totalSize > 40 * 1024 * 1024)
            {
                FLAGMENT_SIZE = 4 * 1024 * 1024;
            }
            else if (totalSize > 10 * 1024 * 1024)
            {
                FLAGMENT_SIZE = 2 * 1024 * 1024;
            }
            else if (totalSize > 4 * 1024 * 1024)
            {
                FLAGMENT_SIZE = 1 * 1024 * 1024;
            }
            else
            {
                FLAGMENT_SIZE = 512 * 1024;
                if (FLAGMENT_SIZE > totalSize)
                {
                    FLAGMENT_SIZE = totalSize;
                }
            }


            Diagnostic.Log("totalSize:" + totalSize + "  FLAGMENT_SIZE:" + FLAGMENT_SIZE);
            //创建FlagmentManager
            FlagmentManager flagmentManager1 = new FlagmentManager(totalSize, FLAGMENT_SIZE);
            Diagnostic.Log("FlagmentManager:" + flagmentManager1.getFlagmentCount());
            return flagmentManager1;
        }
        /// <summary>
        /// Creates every directory prefix that ends at a separator. The last segment is treated as
        /// a file name and is not created. Example: "a/b/c.zip" creates "a" and then "a/b". A
        /// leading separator gives an empty prefix, which is skipped.
        /// </summary>
        public static void CreateAllParentDirs(string path)
        {
            int prev_index = 0;
            if (path != null && path.Length > 0)
            {
                while (true)
                {
                    int index = path.IndexOf('/', prev_index);
                    if (index < 0)
                    {
                        index = path.IndexOf('\\', prev_index);
                    }
                    if (index >= 0)
                    {
                        var dir = path.Substring(0, index);
                        if (dir.Length > 0 && !System.IO.Directory.Exists(dir))
                        {
                            System.IO.Directory.CreateDirectory(dir);
                        }
                        prev_index = index + 1;
                    }
                    else
                    {
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Runs on each timer tick. The progressTimer check means that once close() clears the
        /// timer, ticks no longer save progress or report it. Saving on every tick is what lets a
        /// restart resume close to where it stopped.
        /// </summary>
        public void progressCallback(object sender, EventArgs e)
        {
            if (flagMgr != null && progressTimer != null)
            {
                flagMgr.SerializeToFile(cfgPath, ID_HASH);
                int networkSpeed = flagMgr.getNetworkSpeed();
                Diagnostic.Log("networkSpeed:" + networkSpeed + "k/s");
                if (downloadListener != null)
                {
                    this.downloadListener.notifyDownloadProgress(flagMgr.getDownloadedCount(), totalSizeAllFlagment, networkSpeed);
                }
            }
        }
        /// <summary>
        /// Setting Exit makes workers stop fetching after their current fragment. Stopping the
        /// timer ends saving and progress reports.
        /// </summary>
        public void close()
        {
            if (flagMgr != null)
            {
                flagMgr.close();
            }
            if (progressTimer != null)
            {
                progressTimer.StopTimer();
                progressTimer = null;
            }
        }
        void TaskListener.notifyTaskStart(DownloadTask task)
        {

        }
        void TaskListener.notifyFlagmentStart(DownFlagment flagment)
        {

        }
        //每一个碎片完成
        void TaskListener.notifyFlagmentEnd(DownFlagment flagment)
        {
            // Every fragment that completes resets the restart count, so a switch of mirror
            // happens only after three restarts with no fragment finished in between.
            _retryTimes = 0;
        }
        //任何一个线程完成
        void TaskListener.notifyTaskEnd(DownloadTask task)
        {
            // A task also ends when the remaining fragments are held by others, so completion
            // requires that all bytes are counted and that nothing is in flight. Only the last
            // worker to release its fragment passes both checks. The double-checked lock on
            // finished then ensures that handleDownloadEnd runs once even if two tasks pass at the
            // same time.
            if (flagMgr.getDownloadedCount() < totalSizeAllFlagment)
            {
                //没有下载完毕
                return;
            }
            if (flagMgr.getDownloadingFlagmentCount() > 0)
            {
                //还在下载，没有完成
                return;
            }
            if (!finished)
            {
                //正常下载成功，要关闭
                lock (SyncLock)
                {
                    if (!finished)
                    {
                        finished = true;
                        handleDownloadEnd();
                    }
                }
            }
        }

        /// <summary>
        /// Any reported error stops all workers and the timer before offering a retry.
        /// </summary>
        public void notifyDownloadError(int downloadedCount, int totalSize, string des)
        {
            Diagnostic.Error("notifyDownloadError:" + des + " downloadedCount:" + downloadedCount + " totalSize:" + totalSize);
            close();
            askRetryDownload(des);
        }

        public void notifyMemoryFull(int downloadedCount, int totalSize, string des, long space_usable)
        {
            Diagnostic.Error("notifyMemoryFull:" + des + " space_usable:" + space_usable);
            close();
            // A storage shortage does not force a change of mirror, because the network was not at
            // fault.
            askRetryDownload(des, false);
        }
        public void notifyWebAuth(string des)
        {
            Diagnostic.Error("notifyWebAuth:" + des);
            close();
            askRetryDownload(des);
        }
        /// <summary>
        /// Queued to the main thread, and shown only if no dialog with this service's ID is open,
        /// so several failing workers produce one dialog. Confirming it restarts the service.
        /// </summary>
        public void askRetryDownload(string des, bool forceChangeProxy = false)
        {
            SystemManager.GetInstance().TaskInMainThread += () =>
            {
                if (SystemManager.GetInstance().PopManager.FindFirstPopLayoutByID(IDFlag_NotifyRetryDialog) == null)
                {
                    var dlg = ElteZo.Item.DefaultDialogUtils.ShowTxtDialog(des, true, () =>
                    {
                        restartDownloadService(forceChangeProxy);
                    }, null, true, true, true, "提 示");
                    dlg.id = IDFlag_NotifyRetryDialog;
                }
            };
        }
        /// <summary>
        /// Uses the same dispatch rule as startDownloadService: runs immediately on the main
        /// thread, otherwise queued.
        /// </summary>
        public void closeRetryDownload()
        {
            var thread_id = System.Threading.Thread.CurrentThread.ManagedThreadId;
            System.Action task = () =>
            {
                ElteZo.Item.PopLayout layout = SystemManager.GetInstance().PopManager.FindFirstPopLayoutByID(IDFlag_NotifyRetryDialog);
                if (layout != null)
                {
                    layout.dispose();
                }
            };
            if (thread_id != SystemManager.GetInstance().ID_MainThread)
            {
                SystemManager.GetInstance().TaskInMainThread += task;
            }
            else
            {
                task();
            }

        }

        /// <summary>
        /// On the third restart in a row, or when forced, moves to the next URL in the list. The
        /// old manager is closed before starting again, and the new start resumes from the last
        /// saved .ccfg file.
        /// </summary>
        public void restartDownloadService(bool forceChangeProxy)
        {
            ++_retryTimes;
            if (_retryTimes > 2 || forceChangeProxy)
            {
                _retryTimes = 0;
                ++_proxyIndex;
            }

            closeRetryDownload();
            close();

            startDownloadService(fileURL, destPath, totalSize, MAX_THREAD_COUNT, downloadListener, gameObject, freCallback, verifyCRC);
        }

        /// <summary>
        /// Once finished, the saved progress is deleted before the CRC check. A mismatch also
        /// deletes the temporary file, so a retry after a failed check downloads everything again.
        /// A verifyCRC of 0 skips the check.
        /// </summary>
        public void handleDownloadEnd()
        {
            closeRetryDownload();
            close();

            downloadEndTime = System.DateTime.Now.Ticks;
            // 10,000,000 ticks per second, so 250,000,000 ticks give a timeCost of 25 s.
            int timeCost = (int)((downloadEndTime - downloadStartTime) / (1000 * 10000));

            // 成功下载完成,删除缓存文件
            if (System.IO.File.Exists(cfgPath))
            {
                try
                {
                    FileInfo fi = new FileInfo(cfgPath);
                    fi.Delete();
                }
                catch (Exception e)
                {
                    Diagnostic.Error("[ERROR]Delete:" + cfgPath + " at:" + e.ToString());
                }

            }

            if (verifyCRC > 0)
            {
                uint crc = FileUtils.getCRC(tempPath);
                Diagnostic.Log("verifyCRC:" + verifyCRC.ToString("X8") + ", FileCRC:" + crc.ToString("X8"));
                if (verifyCRC != crc)
                {
                    Diagnostic.Error("验证CRC失败 verifyCRC:" + verifyCRC.ToString("X8") + ", crc:" + crc.ToString("X8") + " tempPath:" + tempPath);

                    //输出一下原文件的前1024字节进去排查。
                    uint header_crc;
                    // The CRC of the first 1024 bytes is logged and reported to help tell a
                    // corrupted start of the file from a wrong file.
                    long crc_range = FileUtils.TryGetCRC(tempPath, out header_crc, 0, 1024);
                    Diagnostic.Log("下载文件的前{0}字节 CRC = {1}", crc_range, header_crc.ToString("X8"));

                    Diagnostic.Instance.ReportError("crc_mismatch", string.Format("[right]={0},[wrong]={1},[{2}]={3}", verifyCRC.ToString("X8"), crc.ToString("X8"), crc_range, header_crc.ToString("X8")));

                    try
                    {
                        FileInfo fi = new FileInfo(tempPath);
                        if (fi.Exists)
                        {
                            fi.Delete();
                        }
                    }
                    catch (Exception e)
                    {
                        Diagnostic.Error("[ERROR]MoveTo:" + destPath + " at:" + e.ToString());
                    }
                    // The retry forces the next mirror because the current source gave bad data.
                    askRetryDownload("很遗憾下载出现了异常，验证CRC失败，请重新尝试！", true);
                    return;

                }
            }
            else
            {
                Diagnostic.Log("No need to verify CRC!");
            }
            if (tempPath.CompareTo(destPath) != 0)
            {
                try
                {
                    FileInfo fi = new FileInfo(destPath);
                    // The existing destination file is deleted first so that MoveTo does not fail
                    // because the target already exists.
                    if (fi.Exists)
                    {
                        fi.Delete();
                    }
                }
                catch (Exception e)
                {
                    Diagnostic.Error("[ERROR]Delete:" + destPath + " at:" + e.ToString());
                }

                try
                {
                    FileInfo fi = new FileInfo(tempPath);
                    if (fi.Exists)
                    {
                        fi.MoveTo(destPath);
                    }
                }
                catch (Exception e)
                {
                    Diagnostic.Error("[ERROR]MoveTo:" + destPath + " at:" + e.ToString());
                    askRetryDownload("文件保存失败，请重新尝试！");
                    return;
                }
            }
            float verifyTime = (float)(System.DateTime.Now.Ticks - (long)downloadEndTime) / (1000 * 10000);
            Diagnostic.Log("下载完成:" + totalSizeAllFlagment + "字节，耗费：" + timeCost + "s" + " verifyTime:" + verifyTime + "s");
            if (downloadListener != null)
            {
                // notifyTaskEnd has already confirmed that the downloaded count is at least the
                // total, so this reports full progress.
                downloadListener.notifyDownloadEnd(flagMgr.getDownloadedCount(), totalSizeAllFlagment, "下载完成");
            }
        }





        #region URL验证处理
        /// <summary>
        /// Accepts only absolute URLs with an http or https scheme.
        /// </summary>
        public static bool IsUrlValid(string url)
        {
            //判断是否是网址的URL地址
            Uri uriResult;
            return Uri.TryCreate(url, UriKind.Absolute, out uriResult)
                && (uriResult.Scheme == Uri.UriSchemeHttp || uriResult.Scheme == Uri.UriSchemeHttps);
        }
        #endregion
    }
}
