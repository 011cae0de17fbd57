/*
 * Runs the hot-update steps: bsdiff patch composition, a CRC of a package file that ignores its
 * trailing comment, and handing a downloaded APK to the Android installer. At type initialization
 * one probe call decides whether the NativeTools library serves the patch, size and CRC calls or
 * the managed BinaryPatchUtility and BsPatch code does. The blocking calls have wrappers that run
 * them on a ProxyThread and post the result back through SystemManager's main-thread queue. Patch
 * paths arrive as an ArrayList in the order old file, new file, patch file. The patch result is
 * the comment-ignoring CRC of the composed file.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;
using FramePlugins.BsDiff;
using SevenZip;
using UnityEngine;

namespace ElteZo
{
	/// <summary>
	/// 委托一些热更新中涉及到的操作
	/// </summary>
	public class BsdiffDelegate
	{
        /// <summary>
        /// The native NativeTools functions are used when the library is there; otherwise the
        /// managed branches run.
        /// </summary>
        private static bool _useNativeLibrary = HasNativeLibrary();

        /// <summary>
        /// Any exception from the probe call, such as a missing library or entry point, means the
        /// managed branches are used. It runs once, from the static field initializer, so the
        /// choice holds for the life of the process.
        /// </summary>
        private static bool HasNativeLibrary()
        {
            try { NativeCheckLibrary(); return true; } catch (Exception) { return false; }
        }

        [DllImport ("NativeTools")]
        private static extern int NativeCheckLibrary();
        [DllImport ("NativeTools")]
        private static extern void NativeBsComposite(string oldfile, string newfile, string patchfile, string memorysize, bool stripComment);
        [DllImport ("NativeTools")]
        private static extern int NativeGetCompositeSize();
        [DllImport ("NativeTools")]
        private static extern uint NativeGetApkCrcIgnoreChannel(string file);

		/// <summary>
		/// Only asks the active implementation, native or BinaryPatchUtility, for its composite
		/// size; nothing is composed here.
		/// </summary>
		public static int delegate_GetCompositeSize()
		{
			int size = 0;
			if (_useNativeLibrary)
			{
				size = NativeGetCompositeSize();
			}
			else
			{
				size = BinaryPatchUtility.GetCompositeSize();
			}
			return size;
		}

		/// <summary>
		/// The CRC is computed on a worker thread. The result is handed to the main-thread queue so
		/// that the callback can touch Unity objects. A failure hands on 0.
		/// </summary>
		public static void delegate_GetModifiedCRCInThread(string path, System.Action<uint> result)
		{
			new ProxyThread()
			{
				runAction = () =>
				{
					// res stays 0 if the CRC call throws. The callback is queued after the
					// try/catch either way, so the caller is called back whether or not the
					// computation failed.
					uint res = 0;
					try
					{
						res = delegate_GetModifiedCRC(path);
					}
					catch (Exception e)
					{
						Diagnostic.Error("[delegate_GetModifiedCRCInThread] " + e.ToString());
					}
					SystemManager.GetInstance().AddTaskInMainThread(() =>
					{
						result(res);
					});
				}
			}.start();
		}

        /// <summary>
        /// 获取CRC值
        /// </summary>
        /// <param name="path"></param>
        public static uint delegate_GetModifiedCRC(string path)
		{
            Diagnostic.Log("[delegate_GetModifiedCRC] path:" + path);
			// A null or empty path gives 0 without opening any file, the same value the thread
			// wrapper reports on failure.
			if (path == null || path.Length == 0)
			{
				return 0;
			}
			uint CRC = 0;
			if (_useNativeLibrary)
            {
				// The native CRC is used only here; delegate_Patch always checks its output with
				// the managed GetModifiedCRC.
				CRC = NativeGetApkCrcIgnoreChannel(path);
			}
			else
			{
				CRC = GetModifiedCRC(path);
			}
			return CRC;
		}

		/// <summary>
		/// 获取OldFile的CRC值 忽略渠道信息
		/// </summary>
		/// <param name="path"></param>
		private static uint GetModifiedCRC(string path)
		{
            // The file is hashed in 1 MiB blocks up to where its comment starts, and the two bytes
            // just before the comment are hashed as zeros. Files that differ only in the comment
            // and those two bytes therefore give the same CRC.
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                var crc = new CRC();
                var bufsize = 1024 * 1024;
                byte[] buffer = new byte[bufsize];
                var comment = BinaryPatchUtility.GetComment(fs);
                // With a null comment the whole file is hashed, and its last two bytes are still
                // zeroed.
                long totalbytesbeforecomment = fs.Length;
                if (comment != null)
                {
                    totalbytesbeforecomment -= comment.Length;
                }
                // GetComment was given this same stream, so the position is reset before hashing
                // starts at offset 0.
                fs.Position = 0;

                bool calcEnd = false;
                while (!calcEnd)
                {
                    var bytesread = fs.Read(buffer, 0, buffer.Length);
                    // Example: a 3,000,000-byte file with a 100-byte comment has a cut point of
                    // 2,999,900. The third read leaves the position at 3,000,000, giving 100, so
                    // bytesread drops from 902,848 to 902,748, and the file offsets 2,999,898 and
                    // 2,999,899 are zeroed. An empty file reads 0 bytes and hashes nothing.
                    var bytesafterthisblock = fs.Position - totalbytesbeforecomment;
                    //comment找到
                    if (bytesafterthisblock >= 0)
                    {
                        // Drops the bytes at or after the comment start from this block so they
                        // never reach crc.Update.
                        bytesread -= (int)bytesafterthisblock;
                        // 把comment段数据置成0
                        if (bytesread >= 1) buffer[bytesread - 1] = 0;
                        if (bytesread >= 2) buffer[bytesread - 2] = 0;
                        calcEnd = true;
                    }
                    //恰好bytesafterthisblock==-1
                    else if (bytesafterthisblock == -1)
                    {
                        // Here the block ends one byte short of the cut point, so the first of the
                        // two bytes to zero is the last byte of this block. The next read then
                        // holds only the second byte, trims to bytesread 1 and zeroes it at index
                        // 0.
                        if (bytesread >= 1) buffer[bytesread - 1] = 0;
                    }
                    // 把数据块的CRC更新到crc中去
                    crc.Update(buffer, 0, (uint)bytesread);
                }
                uint digest = crc.GetDigest();
                Diagnostic.Log("[GetModifiedCRC] crc:" + digest);
                return digest;
            }
		}

        public static int getAndroidSdkVersion()
        {
            // Reads the device API level from the static SDK_INT of android.os.Build$VERSION; the
            // using block releases the JNI class handle.
            using (AndroidJavaClass version = new AndroidJavaClass("android.os.Build$VERSION"))
            {
                return version.GetStatic<int>("SDK_INT");
            }
        }

		/// <summary>
		/// 执行手机安装
		/// </summary>
		/// <param name="fullPackagePath"></param>
		public static void delegate_InstallApk(string fullPackagePath)
        {
            //调用系统的Api去安装
            Debug.Log("[delegate_InstallApk]" + fullPackagePath);
            try
            {
                Debug.Log("[delegate_InstallApk] sdk ver : " + getAndroidSdkVersion());
                if (getAndroidSdkVersion() < 24)
                {
                    AndroidJavaObject intent_class = new AndroidJavaClass("android.content.Intent");
                    string action = intent_class.GetStatic<string>("ACTION_VIEW");
                    int FLAG_ACTIVITY_NEW_TASK = intent_class.GetStatic<int>("FLAG_ACTIVITY_NEW_TASK");
                    AndroidJavaObject intent = new AndroidJavaObject("android.content.Intent", action);
                    AndroidJavaObject javaFile = new AndroidJavaObject("java.io.File", fullPackagePath);
                    AndroidJavaClass uri_class = new AndroidJavaClass("android.net.Uri");
                    AndroidJavaObject uriObject = uri_class.CallStatic<AndroidJavaObject>("fromFile", javaFile);
                    intent.Call<AndroidJavaObject>("setDataAndType", uriObject, "application/vnd.android.package-archive");

                    AndroidJavaClass player = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                    AndroidJavaObject jo = player.GetStatic<AndroidJavaObject>("currentActivity");
                    jo.Call("startActivity", intent);
                    Debug.Log("Install New Apk Ok");
                }
                else
                {
                    AndroidJavaClass player = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                    AndroidJavaObject jo = player.GetStatic<AndroidJavaObject>("currentActivity");
                    AndroidJavaObject appContext = jo.Call<AndroidJavaObject>("getApplicationContext");
                    // The authority is the package name plus ".fileprovider"; it has to match a
                    // FileProvider declared in the app manifest, or getUriForFile throws and the
                    // catch below only logs it.
                    string packageName = appContext.Call<string>("getPackageName") + ".fileprovider";
                    AndroidJavaClass intent_class = new AndroidJavaClass("android.content.Intent");
                    string action = intent_class.GetStatic<string>("ACTION_VIEW");
                    AndroidJavaObject intent = new AndroidJavaObject("android.content.Intent", action);

                    int FLAG_ACTIVITY_NEW_TASK = intent_class.GetStatic<int>("FLAG_ACTIVITY_NEW_TASK");
                    int FLAG_GRANT_READ_URI_PERMISSION = intent_class.GetStatic<int>("FLAG_GRANT_READ_URI_PERMISSION");

                    AndroidJavaObject javaFile = new AndroidJavaObject("java.io.File", fullPackagePath);
                    AndroidJavaClass fileProvider_class = new AndroidJavaClass("android.support.v4.content.FileProvider");
                    AndroidJavaObject uriObject = fileProvider_class.CallStatic<AndroidJavaObject>("getUriForFile", appContext, packageName, javaFile);
                    intent.Call<AndroidJavaObject>("setDataAndType", uriObject, "application/vnd.android.package-archive");
                    intent.Call<AndroidJavaObject>("addFlags", FLAG_ACTIVITY_NEW_TASK);
                    // The read grant lets the installer open a content Uri that belongs to this
                    // app.
                    intent.Call<AndroidJavaObject>("addFlags", FLAG_GRANT_READ_URI_PERMISSION);
                    jo.Call("startActivity", intent);
                    Debug.Log("[delegate_InstallApk] real call android api install");
                }
            }
            catch (Exception e)
            {
                // Failures end here; the caller gets no sign that the installer never started.
                Debug.Log("Error Install APK:" + e.Message + " -- " + e.StackTrace + "  bRetry=");
            }
		}

		/// <summary>
		/// 增量合成
		/// </summary>
		/// <returns></returns>
		public static void delegate_PatchInThread(ArrayList pathList, System.Action<uint> result)
		{
			Diagnostic.Log("[delegate_PatchInThread]");
			new ProxyThread()
			{
				runAction = () =>
				{
					// As in the CRC wrapper, a throwing patch reports 0 to the callback.
					uint res = 0;
					try
					{
						res = delegate_Patch(pathList);
					}
					catch (Exception e)
					{
						Diagnostic.Error("[delegate_PatchInThread] " + e.ToString());
					}
					SystemManager.GetInstance().AddTaskInMainThread(() =>
					{
						result(res);
					});
				}
			}.start();
		}

		/// <summary>
		/// 基于bsDiff 进行 增量合成
		/// </summary>
		/// <returns></returns>
		private static uint delegate_Patch(ArrayList pathList)
        {
            Diagnostic.Log("[delegate_Patch]");
            //执行合成动作 注意路径的顺序
            //patchFileMgr->将旧包 新包 patch文件 路径参数传入
            //返回合成后文件的CRC值
            string[] files = new string[pathList.Count];
            for (int i = 0; i < files.Length; i++)
            {
                files[i] = (string)pathList[i];
            }
            if (_useNativeLibrary)
            {
                var memorySize = "2048";
                NativeBsComposite(files[0], files[1], files[2], memorySize, true);
            }
            else
            {
                BsPatch.Patch(files);
            }
            // The check value is the comment-ignoring CRC of the new file at index 1, whichever
            // branch composed it. With too few paths the indexing throws, and the thread wrapper
            // turns that into 0.
            return GetModifiedCRC(files[1]);
        }
	}
}
