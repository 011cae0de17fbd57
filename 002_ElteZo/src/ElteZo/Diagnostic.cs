/*
 * Routes log text to the Unity console and to a log file on disk. Callers go through static
 * methods: the text is formatted, WriteLog stamps it, and SaveLogToFile opens or rotates the file
 * under writeLock and queues the text. A background thread, started in the constructor, drains
 * that queue through a BinaryWriter. Files sit in one folder per day under logFilePath, each named
 * by the time it was opened, and a new file starts once the open stream passes 5 MiB. The first
 * write prunes old day folders; other methods list recent files, zip them into a stream, or raise
 * NotifyErrorReport.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using ICSharpCode.SharpZipLib.Zip;
using UnityEngine;
using Debug = UnityEngine.Debug;

namespace ElteZo
{
    public class Diagnostic
    {
        /// <summary>
        /// Root log folder. Day folders and file paths are built by plain string concatenation onto
        /// this value, so it needs a trailing separator for them to land inside it.
        /// </summary>
        private string logFilePath = FramePlugins.GameEnvironment.LogPath;

        /// <summary>
        /// Number of day folders SearchAndDeleteOutDateLogFile keeps. With 3, the first three
        /// folders after sorting survive and every later one is deleted.
        /// </summary>
        public int MAX_LOG_FOLDER_COUNT = 3;
        /// <summary>
        /// Set by the first WriteLog call, so the folder pruning runs once per instance.
        /// </summary>
        public bool hasClearOutDateLog;

        public event Action<string, string> NotifyErrorReport;

        /// <summary>
        /// Reads and writes the root folder logFilePath, not a file name.
        /// </summary>
        public string logFileName
        {
            get { return logFilePath; }
            set { logFilePath = value; }
        }

        /// <summary>
        /// Full path of the file being written: the day folder plus a time-of-day file name from
        /// ResetCurLogDirectory. It stays empty until the first write or reset.
        /// </summary>
        public string CurrentFilePath = "";
        /// <summary>
        /// Handoff between logging callers and the writer thread. It is always locked on itself,
        /// and SaveLogToFile takes that lock only while already holding writeLock.
        /// </summary>
        Queue<string>  logToWriteQueue = new Queue<string>();

        public bool needNewLineInBinary = false;
        /// <summary>
        /// Guards _fileStream, _binaryWriter and file rotation, for both the callers and the writer
        /// thread.
        /// </summary>
        public object writeLock = new object();
        private static Diagnostic instance;

        /// <summary>
        /// Created in SaveLogToFile and nulled by CloseLogFileInternal. The writer thread idles
        /// while _binaryWriter is null.
        /// </summary>
        FileStream _fileStream;
        BinaryWriter _binaryWriter;
        /// <summary>
        /// Once true, WriteLog and SaveLogToFile drop messages, and the writer loop exits on its
        /// next check.
        /// </summary>
        bool _shutdowned;

        protected Thread ThreadWrite;

        public static Diagnostic Instance
        {
            get
            {
                // Created lazily on first access, which also starts the writer thread through the
                // constructor.
                if (instance == null)
                {
                    instance = new Diagnostic();
                }
                return instance;
            }
        }

        public Diagnostic()
        {
            // The thread starts at once but only polls until SaveLogToFile has opened a file and
            // created _binaryWriter.
            ThreadWrite = new Thread(WriteQueueToFile);
            ThreadWrite.Start();
        }

        /// <summary>
        /// With the Conditional attribute, calls to Log are removed at their call sites unless
        /// DEBUG_LEVEL_LOG is defined.
        /// </summary>
        [Conditional("DEBUG_LEVEL_LOG")]
        public static void Log(object format, params object[] paramList)
        {
            // The file copy is queued before the console copy; the file gets its own timestamp in
            // WriteLog rather than the FormatLogMsg prefix.
            string str = Instance.convertToString(format, paramList);
            Instance.WriteLog(str);
            Debug.Log(Instance.FormatLogMsg(str));
        }

        /// <summary>
        /// Gives "[yyyy-MM-dd HH:mm:ss(frame)]: msg" when SystemManager reports the main thread.
        /// Otherwise it gives "[yyyy-MM-dd HH:mm:ss]: msg", so Time.frameCount is read only from
        /// the main thread.
        /// </summary>
        private string FormatLogMsg(string msg)
        {
            string strNow = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            string str;

            if (SystemManager.GetInstance() != null && SystemManager.GetInstance().IsInMainThead())
            {
                str = string.Format("[{0}({1})]: {2}", strNow, Time.frameCount, msg);
            }
            else
            {
                str = string.Format("[{0}]: {1}", strNow, msg);
            }

            return str;
        }

        public static void LuaLog(string msg)
        {
            // Stack traces are switched off just for this console entry and then restored, so
            // later Unity logs keep the previous setting.
            var old = Application.stackTraceLogType;
            Application.stackTraceLogType = StackTraceLogType.None;
            Debug.Log(Instance.FormatLogMsg(msg));
            Application.stackTraceLogType = old;
            Instance.WriteLog(msg);
        }
        public static void LuaWarn(string msg)
        {
            var old = Application.stackTraceLogType;
            Application.stackTraceLogType = StackTraceLogType.None;
            Debug.LogWarning(Instance.FormatLogMsg(msg));
            Application.stackTraceLogType = old;
            Instance.WriteLog(msg);
        }

        /// <summary>
        /// Unlike LuaLog and LuaWarn, the error entry keeps the current stack trace setting.
        /// </summary>
        public static void LuaError(string msg)
        {
            Debug.LogError(Instance.FormatLogMsg(msg));
            Instance.WriteLog(msg);
        }


        public static void Warn(object format, params object[] paramList)
        {
            string str = Instance.convertToString(format, paramList);
            Instance.WriteLog(str);
            Debug.LogWarning(Instance.FormatLogMsg(str));
        }

        public static void Error(object format, params object[] paramList)
        {
            string str = Instance.convertToString(format, paramList);
            Instance.WriteLog(str);
            Debug.LogError(Instance.FormatLogMsg(str));
        }

        /// <summary>
        /// Takes the same path as Error: a file write plus Debug.LogError.
        /// </summary>
        public static void Fatal(object format, params object[] paramList)
        {
            string str = Instance.convertToString(format, paramList);
            Instance.WriteLog(str);
            Debug.LogError(Instance.FormatLogMsg(str));
        }

        /// <summary>
        /// Assert calls exist only in editor builds or with DEBUG_LEVEL_LOG. This one-argument
        /// overload pauses on failure; the message overloads do not.
        /// </summary>
        [Conditional("UNITY_EDITOR"), Conditional("DEBUG_LEVEL_LOG")]
        public static void Assert(bool condition)
        {
            Diagnostic.Assert(condition, string.Empty, true);
        }

        [Conditional("UNITY_EDITOR"), Conditional("DEBUG_LEVEL_LOG")]
        public static void Assert(bool condition, string assertString)
        {
            Diagnostic.Assert(condition, assertString, false);
        }

        [Conditional("UNITY_EDITOR"), Conditional("DEBUG_LEVEL_LOG")]
        public static void Assert(bool condition, string format, params object[] args)
        {
            Diagnostic.Assert(condition, Instance.convertToString(format, args), false);
        }

        /// <summary>
        /// On a false condition it logs the message. With pauseOnFail it also calls Debug.Break,
        /// which pauses play mode in the editor.
        /// </summary>
        [Conditional("UNITY_EDITOR"), Conditional("DEBUG_LEVEL_LOG")]
        public static void Assert(bool condition, string assertString, bool pauseOnFail)
        {
            if (!condition)
            {
                Debug.LogError(assertString);
                if (pauseOnFail)
                {                    /// have break points.
                    Debug.Break();
                }
            }
        }

        /// <summary>
        /// Decodes logBytes as UTF-8 and sends the text to the file only, with no console output.
        /// Calls compile in only when DEBUG_LEVEL_WARN or DEBUG_LEVEL_ERROR is defined.
        /// </summary>
        [Conditional("DEBUG_LEVEL_WARN"), Conditional("DEBUG_LEVEL_ERROR")]
        public static void SaveMsg(int msgID, byte[] logBytes, bool send)
        {
            if (SystemManager.GetInstance() != null)
            {                
                SystemManager.GetInstance().IsInMainThead();
            }

            string msg = Encoding.UTF8.GetString(logBytes);

            Instance.WriteLog(msg, msgID, send);

            if (SystemManager.GetInstance() != null)
            {
                int CurThreadID = Thread.CurrentThread.ManagedThreadId;
                int iMainThreadID = SystemManager.GetInstance().ID_MainThread;
            }            
        }

        /// <summary>
        /// A string with arguments goes through string.Format, so ("hp {0}", 5) gives "hp 5". A
        /// string with no arguments is kept verbatim, so "a{b}" does not throw. Any other object
        /// uses ToString, and a null format throws NullReferenceException.
        /// </summary>
        private string convertToString(object format, params object[] paramList)
        {
            string str;
            if (format is string)
            {
                if (((paramList != null) && (paramList.Length != 0)))
                {
                    str = string.Format((format as string), paramList);
                }
                else
                {
                    str = (format as string);
                }
            }
            else
            {
                str = format.ToString();
            }

            return str;
        }

        private byte[] convertToBytes(string str)
        {
            return Encoding.UTF8.GetBytes(str);
        }


        /// <summary>
        /// Creates the root and today's "yyyy_MM_dd" folder if missing. It then points
        /// CurrentFilePath at "yyyy_MM_dd/HH_mm_ss" inside the root, without creating the file; two
        /// resets in the same second yield the same path.
        /// </summary>
        public void ResetCurLogDirectory()
        {
            string date = System.DateTime.Now.ToString("yyyy_MM_dd");
            if (!FileUtils.IsExistsDirectory(logFilePath))
            {
                FileUtils.CreateDirectory(logFilePath);
                Debug.Log("CreateDirectory :" + logFilePath);
            }

            if (!FileUtils.IsExistsDirectory(logFilePath + date))
            {
                FileUtils.CreateDirectory(logFilePath + date);
                Debug.Log("CreateDirectory :" + logFilePath + date);
            }

            date += System.DateTime.Now.ToString("/HH_mm_ss");
            CurrentFilePath = logFilePath + date;
        }

        /// <summary>
        /// Any exception here shuts the whole logger down, after which every later write is dropped
        /// with a warning.
        /// </summary>
        void WriteLog(string logString, int msgID = -1, bool send = true)
        {
            try
            {
                if (_shutdowned)
                {
                    Debug.LogWarning("WriteLog error shutdowned");
                    return; 
                }

                /// clear out date log file.
                if (!hasClearOutDateLog)
                {
                    hasClearOutDateLog = true;
                    SearchAndDeleteOutDateLogFile();
                }

                if (string.IsNullOrEmpty(CurrentFilePath))
                {
                    ResetCurLogDirectory();
                }

                // Each queued line gets its own bracketed timestamp and a trailing "\n".
                string msg = DateTime.Now.ToString("[yyyy-MM-dd HH:mm:ss]") + logString + "\n";
                SaveLogToFile(CurrentFilePath, msg);
            }
            catch (Exception e)
            {
                Debug.LogError("WriteLog error:" + e);
                Debug.LogError(e.StackTrace);
                Shutdown();
            }
        }

        void SaveLogToFile(string logPath, string logBytes)
        {
            // An empty path cannot be opened, so the message is dropped.
            if (logPath.Length <= 0)
            {
                return;
            }

            lock (writeLock)
            {
                if (_shutdowned)
                {
                    return;
                }

                try
                {
                    // Rotation at 5242880 bytes (5 MiB): the open file is closed and a new
                    // time-stamped path is taken before this message is queued.
                    if (_fileStream != null && _fileStream.Length > 5242880)
                    {
                        CloseLogFileInternal();
                        ResetCurLogDirectory();
                        logPath = CurrentFilePath;
                    }
                    // A path that does not exist yet, such as a fresh rotated name, is created and
                    // opened here.
                    if (!File.Exists(logPath))
                    {
                        _fileStream = File.Open(logPath, FileMode.OpenOrCreate, FileAccess.Write, FileShare.Read);
                    }
                    // Reached when the path exists but no stream is open, for example after
                    // CloseLogFile. The file is reopened for appending, or rotated first if it
                    // already exceeds 5 MiB.
                    if (_fileStream == null)
                    {
                        FileMode fileMode = FileMode.Append;
                        FileInfo fileInfo = new FileInfo(logPath);
                        if (fileInfo.Exists && fileInfo.Length > 5242880)
                        {//>5m
                            CloseLogFileInternal();
                            ResetCurLogDirectory();
                            logPath = CurrentFilePath;
                        }

                        _fileStream = File.Open(logPath, fileMode, FileAccess.Write, FileShare.Read);
                    }
                    // One writer per stream; it is recreated only after CloseLogFileInternal nulls
                    // it.
                    if (_binaryWriter == null)
                    {
                        _binaryWriter = new BinaryWriter(_fileStream);
                    }
                    lock (logToWriteQueue)
                    {
                        // Only queued here. The bytes reach the file later on the writer thread,
                        // through whichever writer is open at that moment.
                        logToWriteQueue.Enqueue(logBytes);
                    }

                }
                catch (Exception e)
                {
                    Debug.LogError(e.ToString());
                }
            }
        }


        /// <summary>
        /// Writer thread loop. It sleeps 200 ms while no file is open and 10 ms while the queue is
        /// empty. Otherwise each pass writes and flushes one message, locking writeLock and then
        /// the queue, the same order SaveLogToFile uses.
        /// </summary>
        protected void WriteQueueToFile()
        {
            while (!_shutdowned)
            {
                if(_binaryWriter==null){
                    Thread.Sleep(200);
                    continue;
                }
                if (logToWriteQueue.Count <= 0) {
                    Thread.Sleep(10);
                    continue;
                }

                lock (writeLock)
                {
                    // Checked again under the lock because the file may have been closed between
                    // the unlocked check and acquiring writeLock.
                    if (_binaryWriter == null)
                    {
                        continue;
                    }
                    lock (logToWriteQueue)
                    {
                        string log = logToWriteQueue.Dequeue();
                        byte[] bytes = convertToBytes(log);
                        _binaryWriter.Write(bytes, 0, bytes.Length);
                        _binaryWriter.Flush();
                    }
                }
            }
        }


        /// <summary>
        /// Callers hold writeLock. Exceptions are swallowed so that closing never interrupts
        /// logging or shutdown.
        /// </summary>
        void CloseLogFileInternal()
        {
            try
            {
                if (this._fileStream != null)
                {
                    lock (this._fileStream)
                    {
                        this._fileStream.Close();
                        this._fileStream = null;
                    }
                }
                if (_binaryWriter != null)
                {
                    lock (_binaryWriter)
                    {
                        _binaryWriter.Close();
                        _binaryWriter = null;
                    }
                }
            }
            catch (System.Exception e)
            {

            }
        }

        /// <summary>
        /// The next write reopens the same CurrentFilePath in append mode.
        /// </summary>
        public void CloseLogFile()
        {
            lock (writeLock)
            {
                CloseLogFileInternal();
            }
        }

        /// <summary>
        /// The next write goes to a new file named for the current time.
        /// </summary>
        public void CloseAndResetLogFile()
        {
            lock (writeLock)
            {
                CloseLogFileInternal();
                ResetCurLogDirectory();
            }
        }

        /// <summary>
        /// The file is closed before the flag is set. Join then waits for the loop to see the flag,
        /// and messages still queued at that point are not written.
        /// </summary>
        public void Shutdown()
        {
            this.CloseLogFile();
            _shutdowned = true;

            if (ThreadWrite != null)
            {
                ThreadWrite.Join();
                ThreadWrite = null;
            }
        }

        /// <summary>
        /// Sorts the day folders with DateCompareFileInfo and recursively deletes every folder from
        /// index MAX_LOG_FOLDER_COUNT on; all errors are ignored. With five folders and the default
        /// 3, indices 3 and 4 are removed.
        /// </summary>
        public void SearchAndDeleteOutDateLogFile()
        {
            try
            {
                DirectoryInfo theFolder = new DirectoryInfo(logFilePath);
                DirectoryInfo[] dirInfo = theFolder.GetDirectories();
                if ((dirInfo != null) && (dirInfo.Length > 0))
                {
                    DateCompareFileInfo comparer = new DateCompareFileInfo();
                    // The same array viewed as FileSystemInfo[], so sorting afileInfo also
                    // reorders dirInfo.
                    FileSystemInfo[] afileInfo = dirInfo;
                    Array.Sort(afileInfo, comparer);
                    for (int idx = 0; idx < dirInfo.Length; idx++)
                    {
                        if (idx >= MAX_LOG_FOLDER_COUNT)
                        {
                            try
                            {
                                Directory.Delete(dirInfo[idx].FullName, true);
                            }
                            catch (IOException ioe)
                            {
                            }
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
            }
        }

        /// <summary>
        /// Returns full paths of at most iDayCount folders, in DateCompareFileInfo order. On any
        /// error it returns what was collected so far, possibly nothing.
        /// </summary>
        public List<string> SearchNewestDateLogFile(int iDayCount)
        {
            List<string> listStrLogName = new List<string>();
            try
            {
                DirectoryInfo theFolder = new DirectoryInfo(logFilePath);
                DirectoryInfo[] dirInfo = theFolder.GetDirectories();
                if ((dirInfo != null) && (dirInfo.Length > 0))
                {
                    DateCompareFileInfo comparer = new DateCompareFileInfo();
                    FileSystemInfo[] afileInfo = dirInfo;
                    Array.Sort(afileInfo, comparer);
                    for (int idx = 0; idx < iDayCount && idx < dirInfo.Length; idx++)
                    {
                        listStrLogName.Add(dirInfo[idx].FullName);
                    }
                }
            }
            catch (System.Exception e)
            {
            }

            return listStrLogName;
        }

        /// <summary>
        /// Takes up to count of the newest files from the newest day folders. Each is read whole
        /// with FileShare.ReadWrite, so the file still open for logging can be read too. Each is
        /// written as a zip entry named by the bare file name and stamped with the current time.
        /// </summary>
        public void LogFilesToZipStream(int day, int count, Stream stream)
        {
            List<FileInfo> sucFiles = SearchNewestLogFilePath(day, 300);
            Debug.Log("LogFilesToZipStream scan file:" + sucFiles.Count);
            int len = Math.Min(count, sucFiles.Count);
            using (var zipStream = new ZipOutputStream(stream))
            {
                for (int i = 0; i < len; ++i)
                {
                    FileInfo fileInfo = sucFiles[i];
                    byte[] data;
                    using (var fs = new FileStream(fileInfo.FullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    using (var ms = new MemoryStream())
                    {
                        fs.CopyTo(ms);
                        data = ms.ToArray();
                    }
                    ZipEntry entry = new ZipEntry(fileInfo.Name);
                    entry.DateTime = DateTime.Now;
                    entry.Size = data.Length;
                    Debug.LogWarning("LogFilesToZipStream write file:" + fileInfo.FullName + " size:" + data.Length);
                    zipStream.PutNextEntry(entry);
                    zipStream.Write(data, 0, data.Length);
                    zipStream.Flush();
                }
                zipStream.Finish();
            }
        }

        /// <summary>
        /// Collects at most 100 folders in enumeration order, then sorts them newest-created first.
        /// An error from GetDirectories, such as a missing root, reaches the caller.
        /// </summary>
        public List<DirectoryInfo> GetNewestLogFolders()
        {
            DirectoryInfo theFolder = new DirectoryInfo(logFilePath);
            DirectoryInfo[] dirInfo = theFolder.GetDirectories();
            List<DirectoryInfo> newestList = new List<DirectoryInfo>();
            if (dirInfo != null)
            {
                int loopMax = 100;
                foreach (DirectoryInfo dir in dirInfo)
                {
                    Debug.Log("scan dir:" + dir.FullName);
                    newestList.Add(dir);
                    if (--loopMax <= 0)
                    {
                        Debug.LogWarning("GetNewestLogFolders out of limit");
                        break;
                    }
                }
            }
            newestList.Sort(FileNewestOrder);
            return newestList;
        }

        /// <summary>
        /// Orders by descending CreationTime, so a folder created later sorts before an earlier
        /// one; equal times compare as 0.
        /// </summary>
        public int FileNewestOrder(FileSystemInfo fi1, FileSystemInfo fi2)
        {
            int result;
            if (fi1.CreationTime == fi2.CreationTime)
            {
                result = 0;
            }
            else if (fi1.CreationTime < fi2.CreationTime)
            {
                result = 1;
            }
            else
            {
                result = -1;
            }
            return result;
        }

        /// <summary>
        /// fileLimit is tested before it is decremented, so the default 300 admits up to 302 files
        /// before both loops stop. The combined list is sorted newest first; errors are logged and
        /// the partial list is still returned.
        /// </summary>
        public List<FileInfo> SearchNewestLogFilePath(int dayCount, int fileLimit = 300)
        {
            List<FileInfo> listStrLogName = new List<FileInfo>();
            try
            {
                var dirs = GetNewestLogFolders();
                dirs = dirs.GetRange(0, Mathf.Min(dayCount, dirs.Count));
                foreach (var dirInfo in dirs)
                {
                    var fileInfos = dirInfo.GetFiles();
                    foreach (var f in fileInfos)
                    {
                        Debug.LogWarning("add file:" + f.FullName);
                        listStrLogName.Add(f);
                        if (fileLimit-- < 0)
                        {
                            break;
                        }
                    }
                    if (fileLimit < 0)
                    {
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                Debug.LogWarning(e);
                Debug.LogWarning(e.StackTrace);
            }
            listStrLogName.Sort(FileNewestOrder);
            return listStrLogName;
        }



        /// <summary>
        /// Forwards to NotifyErrorReport subscribers and does nothing when there are none.
        /// </summary>
        public void ReportError(string error, string msg = "")
        {
            if (NotifyErrorReport != null)
            {
                NotifyErrorReport(error, msg);
            }
        }
    }
}
