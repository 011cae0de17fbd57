/*
 * Collects diagnostic output and gets it off the device. LogHandler sets logging options and
 * reports managed and Lua memory. It also groups objects held by the Lua translator into counted
 * lines, and it records a Unity profiler session that is zipped and passed to the native share
 * call. LogReportMgr, a lazily created shared instance, runs coroutines that zip log files, and
 * optionally a screenshot, into memory. The archive is then either written to a temp file or
 * POSTed to a URL, with the outcome reported through C# or Lua callbacks.
 */
using LuaFramework;
using LuaInterface;
using UnityEngine.Profiling;
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using UnityEngine;
using ElteZo;
using ElteZo.Cpsdk;
using ICSharpCode.SharpZipLib.Zip;

namespace MelteNo
{
    public static class LogHandler
    {
        private static string profileLog;
        static LogHandler()
        {
            // Profiler output path; with binary logging on, Unity also writes a companion file
            // with ".data" appended, and sendProfileLog reads both.
            profileLog = Application.temporaryCachePath + "/temp_profiler_file.log";
        }

        public static void InitLogSetting()
        {
            ElteZo.Diagnostic.Instance.needNewLineInBinary = true;
            if (Build.mode != Build.BuildMode.Dev)
            {
                // Build.mode is fixed to Release, so this branch always runs and log messages
                // carry no stack traces.
                Application.stackTraceLogType = StackTraceLogType.None;
            }
        }

        private static void addCommand()
        {
        }

        public static string CollectMemInfo()
        {
            if (!ULuaManager.instance.IsReady) return "Unready";
            // Reports managed heap bytes without forcing a collection, the number of objects the
            // Lua translator maps back, and Lua memory; returns "Unready" before the Lua manager
            // is ready.
            return string.Format("GC:{0},Binder:{1},Lua:{2}", GC.GetTotalMemory(false), ULuaManager.instance.GetState().translator.objectsBackMap.Count, ULuaManager.LuaMem());
        }

        static bool IsAssetObject(UnityEngine.Object obj)
        {
            // Unity's implicit bool makes null and destroyed objects count as non-assets.
            if (!obj)
                return false;
            // A GameObject counts as an asset when its scene has no root objects; components defer
            // to their GameObject, and every other Unity object counts as an asset.
            if (obj is GameObject)
                return ((GameObject)obj).scene.rootCount == 0;
            if (obj is Component)
                return IsAssetObject(((Component)obj).gameObject);
            return true;
        }

        public static void printGCInfo()
        {
            DictList<string, System.Object> dictList = new DictList<string, System.Object>();
            foreach (System.Object obj in ULuaManager.instance.GetState().translator.objectsBackMap.Keys)
            {
                // Each object gets a tab-separated key (type name or Lua name, an object name, an
                // asset flag), and identical keys share one list; for example, three proxies with
                // the same Lua name and binder print a single line with count 3.
                string key = obj.GetType().Name;
                if (obj is LuaBehaviourProxy)
                {
                    LuaBehaviourProxy proxy = (LuaBehaviourProxy)obj;
                    key = proxy.luaName + "\t" + (proxy.binder ? proxy.binder.name : "null");
                    key = key + "\t" + proxy.IsAssetObject().ToString();
                }
                else if (obj is UnityEngine.Object)
                {
                    UnityEngine.Object o = (UnityEngine.Object)obj;
                    key = key + "\t" + (o ? o.name : "null");
                    key = key + "\t" + IsAssetObject(o).ToString();
                }
                else
                {
                    key += "\tnull\tfalse";
                }
                dictList.Add(key, obj);
            }

            StringBuilder builer = new StringBuilder();
            foreach (KeyValuePair<string, List<object>> kv in dictList.dict)
            {
                builer.AppendFormat("{0}\t{1}\n", kv.Key, kv.Value.Count);
            }
            Diagnostic.Log(builer);
        }

        private static void doProfile(bool active)
        {
            if (active)
            {
                // Starting turns on binary logging to profileLog; stopping disables the profiler
                // and clears the log file before the files are zipped and shared.
                Profiler.enableBinaryLog = true;
                Profiler.logFile = profileLog;
                Profiler.enabled = true;
            }
            else
            {
                Profiler.enabled = false;
                Profiler.logFile = null;
                sendProfileLog(profileLog);
            }
        }

        private static void sendProfileLog(string path)
        {
            var data = new FileInfo(path + ".data");
            string zipPath = path + ".zip";
            var zipFile = new FileInfo(zipPath);
            // Any earlier archive is deleted so Create starts from an empty file.
            if (zipFile.Exists)
            {
                zipFile.Delete();
            }
            using (ZipOutputStream outZip = new ZipOutputStream(zipFile.Create()))
            {
                var content = File.ReadAllBytes(path);
                // The text log is read whole while the .data file is streamed in 32 KB chunks;
                // each entry's Size is set from the known length before its bytes are written.
                outZip.PutNextEntry(new ZipEntry("profile.log") { Size = content.Length });
                outZip.Write(content, 0, content.Length);
                outZip.Flush();

                outZip.PutNextEntry(new ZipEntry("profile.log.data") { Size = data.Length });
                using (var stream = new FileStream(data.FullName, FileMode.Open, FileAccess.Read))
                {
                    CopyStream(stream, outZip);
                }
                outZip.Flush();
            }
            // Shared after the using block has closed the zip, so its central directory is written.
            Native.SendShareFile(zipPath);
        }

        public static void CopyStream(Stream input, Stream output)
        {
            // Copies until Read returns 0, writing only the bytes each read filled.
            byte[] buffer = new byte[32768];
            int read;
            while (( read = input.Read(buffer, 0, buffer.Length)) > 0)
            {
                output.Write(buffer, 0, read);
            }
        }

        private static void doExportLogDir()
        {
            // Zipping runs as a coroutine, and the share call happens in the callback once the
            // archive file is written.
            LogReportMgr.instance.ZipLogFolder(path =>
            {
                Native.SendShareFile(path);
            });
        }
    }

    public class LogReportMgr
    {
        private static LogReportMgr _instance = null;
        /// <summary>
        /// Created on first access; the constructor reads the upload URL from the game config at
        /// that moment.
        /// </summary>
        public static LogReportMgr instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new LogReportMgr();
                }
                return _instance;
            }
        }

        public string postUrl = "";
        public readonly string tempZipFile = Application.temporaryCachePath + "/ZippedLogFolder.zip";
        /// <summary>
        /// 20 * 1024 * 1024 = 20971520 bytes, the cap on the summed size of the log files put into
        /// one archive.
        /// </summary>
        const int logFilesSizeLimit = 20 * 1024 * 1024;
        /// <summary>
        /// Set only by ReportLogFileToServer(int, ...) and handed to the int callback after a
        /// successful upload; other upload paths pass whatever value was stored last, which is 0 at
        /// first.
        /// </summary>
        int iLogReportVersion = 0;
        public LuaFunction mReportCb = null;

        public LogReportMgr()
        {
            this.postUrl = ElteZo.FrameGameConfig.Instance.uploadLogUrl;
        }

        public void ReportLogFileToServer(int iVersion, string uin, string openId, System.Action<int> callback)
        {
            this.iLogReportVersion = iVersion;
            UnityCoroutine.StartCoroutine(SystemManager.GetInstance(), this.ReportCurNewestLog(uin, openId, callback));
        }

        public void ZipLogFolder(System.Action<string> savedAction)
        {
            string url = tempZipFile;
            UnityCoroutine.StartCoroutine(SystemManager.GetInstance(), this.ZipLogFolderImpl(url, savedAction));
        }

        public System.Collections.IEnumerator ZipLogFolderImpl(string path,System.Action<string> savedAction)
        {
            // The waiting indicator covers the whole zip-and-save; the archive is built in memory,
            // written to path in one call, and then the path is handed to savedAction.
            Waiting.NotifyShow();
            System.IO.MemoryStream mm = new System.IO.MemoryStream();
            yield return this.ZipLogFile(mm);
            var bytes = mm.ToArray();
            File.WriteAllBytes(path, bytes);
            Debug.Log("test save:" + path);
            savedAction(path);
            Waiting.NotifyDispose();
        }

        public void ReportCurNewestLogFileToServer(string uin, string openId, System.Action<int> callback)
        {
            UnityCoroutine.StartCoroutine(SystemManager.GetInstance(), this.ReportCurNewestLog(uin, openId, callback));
        }

        public void ReportCurrenttLogFileToServer(string url, string errorLabels, bool screenshot, System.Action<string> callback)
        {
            UnityCoroutine.StartCoroutine(SystemManager.GetInstance(), this.ReportCurrenttLogFileToServerWork(url, errorLabels, screenshot, callback));
        }

        private IEnumerator ReportCurrenttLogFileToServerWork(string url, string fileName, bool screenshot, System.Action<string> callback)
        {
            MemoryStream mm = new System.IO.MemoryStream();

            // Only the file Diagnostic is currently writing is zipped; errorLabels arrives here as
            // fileName and becomes the upload name, and the caller's callback gets the response
            // text or "error:" followed by the error.
            yield return this.ZipLogFile(mm,new List<System.IO.FileInfo>()
            {
                new System.IO.FileInfo(Diagnostic.Instance.CurrentFilePath)
            }, screenshot);

            byte[] content = mm.ToArray();
            yield return this.ReportLogFileToServer(url, content, fileName, null, callback);
        }

        private IEnumerator ZipLogFile(MemoryStream content)
        {
            // Takes only the newest log file, with no screenshot.
            yield return this.ZipLogFile(content, new List<System.IO.FileInfo>(Diagnostic.Instance.SearchNewestLogFilePath(1)),false);
        }

        private IEnumerator ZipLogFile(MemoryStream content, List<System.IO.FileInfo> contentFiles,bool screenshot = false)
        {
            ZipOutputStream zipStream = new ZipOutputStream(content);
            // Level 9 is the highest compression level.
            zipStream.SetLevel(9);
            yield return this.GetUploadLogFileBytes(contentFiles, zipStream);
            if (screenshot)
            {
                yield return this.CaptureScreenshot(zipStream);
            }
            // Close writes the archive's central directory; clearing IsStreamOwner first keeps the
            // MemoryStream open so callers can still read it with ToArray.
            zipStream.IsStreamOwner = false;
            zipStream.Close();
            
        }

        private IEnumerator CaptureScreenshot(ZipOutputStream zipStream)
        {
            // ReadPixels reads the finished frame only after rendering ends, hence the wait for
            // end of frame.
            yield return new WaitForEndOfFrame();
            
            var path = Application.temporaryCachePath + "/" + GetType().FullName + "screenshot.png";
            Texture2D tex = new Texture2D(Screen.width, Screen.height);
            tex.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
            tex.Apply();	
            // These yields spread capture, encoding and zipping over separate frames.
            yield return null;
            
            // JPEG at quality 20 on the 1–100 scale; the texture is destroyed right after, because
            // only the encoded bytes are needed.
            byte[] bytes = tex.EncodeToJPG(20);
            GameObject.DestroyImmediate(tex);
            yield return null;

            zipStream.PutNextEntry(new ZipEntry("screenshot.png") { Size = bytes.Length });
            zipStream.Write(bytes, 0, bytes.Length);
            zipStream.Flush();
        }

        private IEnumerator ReportCurNewestLog(string uin, string openId, System.Action<int> callback)
        {
            MemoryStream mm = new System.IO.MemoryStream();

            yield return this.ZipLogFile(mm);

            byte[] content = mm.ToArray();
            // The upload name is the app name plus "_error", the uin and the openId, joined by
            // underscores.
            yield return this.ReportLogFileToServer(postUrl, content,this.GenerateUploadName(FrameConfig.Instance.AppName() + "_error", uin, openId), callback);
        }

        public static byte[] Combine(byte[] first, byte[] second)
        {
            // The result length is first.Length + second.Length, with second copied directly after
            // first.
            byte[] ret = new byte[first.Length + second.Length];
            System.Buffer.BlockCopy(first, 0, ret, 0, first.Length);
            System.Buffer.BlockCopy(second, 0, ret, first.Length, second.Length);
            return ret;
        }


        static string getNormalPath(string path)
        {
            // FullName makes relative and absolute spellings of the same path compare equal.
            return new FileInfo(path).FullName;
        }

        void readFile(string path, ZipOutputStream contentOut)
        {
            try
            {
                FileInfo info = new FileInfo(path);
                // Missing files are logged and skipped.
                if (!info.Exists)
                {
                    Diagnostic.Log("log file not Exists" + path);
                    return;
                }

                string normalPath = info.FullName;
                //如果是当前打开的日志，就需要关闭掉
                if (normalPath == getNormalPath(Diagnostic.Instance.CurrentFilePath))
                {
                    Diagnostic.Log("close log file");
                    Diagnostic.Instance.CloseLogFile();
                }
                string path1 = getNormalPath(Diagnostic.Instance.logFileName);
                // The entry name is the file's full path with the full path of
                // Diagnostic.Instance.logFileName cut from the front, and backslashes become
                // slashes; for example, /logs and /logs/a/b.log give /a/b.log.
                string name = normalPath.Substring(path1.Length);
                byte[] content = File.ReadAllBytes(path);
                contentOut.PutNextEntry(new ZipEntry(name.Replace('\\','/')) { DateTime = info.LastWriteTime, Size = content.Length });
                contentOut.Write(content, 0, content.Length);
                contentOut.Flush();
            }
            catch (System.Exception e)
            {
                // Any failure is logged and swallowed, so GetUploadLogFileBytes carries on with
                // the next file.
                Diagnostic.Error("readFile Exception condition={0} \n stackTrace={1}", e, e.StackTrace);
            }
        }

        public static void CopyStream(Stream input, Stream output)
        {
            byte[] buffer = new byte[32768];
            int read;
            while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
            {
                output.Write(buffer, 0, read);
            }
        }

        private System.Collections.IEnumerator GetUploadLogFileBytes(List<System.IO.FileInfo> reportList, ZipOutputStream contentOut)
        {
            string logPath = FramePlugins.GameEnvironment.LogPath;
            if (reportList.Count == 0)
            {
                yield break;
            }
            else
            {
                long totalSize = 0;
                foreach (System.IO.FileInfo fileInfo in reportList)
                {
                    // The total includes the current file before the check, so the file that
                    // crosses the limit and every later one are left out; for example, 15 MB
                    // followed by 8 MB keeps only the first.
                    totalSize = totalSize + fileInfo.Length;
                    if (totalSize > LogReportMgr.logFilesSizeLimit)
                    {
                        break;
                    }

                    this.readFile(fileInfo.FullName, contentOut);
                    // One file is added per frame.
                    yield return null;
                }

                yield return null;
            }
        }

        private string GenerateUploadName(string filePrefix, string uin, string openId)
        {
            return filePrefix + "_" + uin + "_" + openId;
        }

		private System.Collections.IEnumerator ReportLogFileToServer(string url,
			byte[] buff,
			string uploadLogName,
			System.Action<int> callback,System.Action<string> responseCallback = null)
		{
			// An empty archive ends the coroutine without a request, so no callback fires.
			if (buff.Length == 0)
			{
				yield break;
			}
			else
			{
				WWWForm postData = new WWWForm();
				Dictionary<string, string> postHeader = postData.headers;
				// Name pattern: version name, local time as MMddHHmmss, the upload name, then
				// .zip.
				string fileName = Build.versionName + "_" + System.DateTime.Now.ToString("MMddHHmmss") + "_" + uploadLogName + ".zip";
				postData.AddBinaryData("file", buff, fileName, "text/plain");
				postHeader["Content-Type"] = "text/plain";
				//构建完毕
				WWW postRequest = new WWW(url, postData);
				//等待请求返回
				while (!postRequest.isDone)
				{
					// Polls once per frame until the request completes, then waits one more frame
					// before reading the result.
					yield return null;
				}
				yield return null;
				// An empty error means success: the int callback gets the stored report version
				// and the response callback gets the body; on failure only the response callback
				// runs.
				if (string.IsNullOrEmpty(postRequest.error))
				{
					if (callback != null)
					{
						callback(this.iLogReportVersion);
					}
					if(responseCallback != null)
					{
						responseCallback(postRequest.text);
					}
					Diagnostic.Log("ReportLogFileToServer suc url:" + url +"  fileName:" +fileName +" size:" + buff.Length + " resp:" + postRequest.text);
				}
				else
				{
                    if (responseCallback != null)
                    {
                        responseCallback("error:" + postRequest.error);
                    }
                    Diagnostic.Log("ReportLogFileToServer fail url:" + url + "  fileName:" + fileName + " size:" + buff.Length + " error:" + postRequest.error);
				}
			}
		}


        public void CallLuaFunc(LuaFunction func)
        {
            Diagnostic.Log("[LogReportMgr] CallLuaFunc start=>");
            // A null function is ignored; otherwise it is called with no arguments in protected
            // mode.
            if (func == null) { return; }
            func.BeginPCall();
            func.PCall();
            func.EndPCall();
            Diagnostic.Log("[LogReportMgr] CallLuaFunc end=>");
        }

        public void SetReportCb(System.Object luaCb)
        {
            if (luaCb != null)
            {
                // A non-null argument that is not a LuaFunction makes this cast throw
                // InvalidCastException; null clears the stored callback.
                mReportCb = (LuaFunction)luaCb;
            }
            else
            {
                mReportCb = null;
            }
        }

        public void TrigReportCb()
        {
            Diagnostic.Log("[LogReportMgr] TrigReportCb start=>");
            // Runs the stored Lua callback, if there is one, through CallLuaFunc.
            if (mReportCb != null)
            {
                CallLuaFunc(mReportCb);
            }
            Diagnostic.Log("[LogReportMgr] TrigReportCb end=>");
        }
    }
}
