/*
 * Starts the asset-bundle system for a subclass service and provides helpers for loading prefabs
 * and scenes. Initialize keeps the object across scene changes and builds
 * AssetBundleManager.BaseDownloadingURL from the run environment and the platform folder. It then
 * clears external storage once, guarded by a PlayerPrefs flag in ResetPath, and copies manifest
 * and config files into writable folders. Last, it loads the asset database, the bundled manifest
 * and the external manifest, in that order. LoadLevel awaits the PrapareLevelload hook before
 * every scene load, so a subclass can finish its own work first.
 */
using UnityEngine;
using System.Collections;
using LuaInterface;
using System.IO;

namespace ElteZo
{
    /// <summary>
    /// 基类Loader资源
    /// </summary>
    public class BaseLoader : ServiceBehaviour
    {
        /// <summary>
        /// PlayerPrefs key; a non-zero value means ResetPath has already wiped storage.
        /// </summary>
        protected string keyForResetPath = "KEY_RESET_PATH_GAME";//存储key
        /// <summary>
        /// 子类初始化加载
        /// </summary>
        /// <returns></returns>
        protected IEnumerator Initialize()
        {
            DontDestroyOnLoad(this.gameObject);

            string platformFolderForAssetBundles = GetPlatformFolderForAssetBundles();
            // For example, if AssetBundlesFolder returns "AssetBundles" on an Android player, the
            // URL is streamingAssetsPath + "/AssetBundles/Android/".
            AssetBundleManager.BaseDownloadingURL = GetRelativePath() + "/" + FrameConfig.Instance.AssetBundlesFolder() + "/" +
                                                    platformFolderForAssetBundles + "/";
            // The one-time wipe runs before the copies below, so the freshly copied files are not
            // deleted afterwards.
            this.ResetPath();

            yield return this.CopyFileToOutPath();

            // The asset database reads the config file from the base URL, not from the copy that
            // was just made.
            yield return StartCoroutine(AssetBundleManager.InitAssetDatabase(AssetBundleManager.BaseDownloadingURL + FramePlugins.GameEnvironment.Instance.AssetCfgAllFile));

            AssetBundleLoadManifestOperation request = AssetBundleManager.Initialize(platformFolderForAssetBundles);
            if (request != null)
            {
                yield return StartCoroutine(request);
            }

            //这里查询更新文件
            request = AssetBundleManager.LoadManifestExternal(platformFolderForAssetBundles, true);
            // A null operation from either manifest call is skipped without waiting.
            if (request != null)
                yield return StartCoroutine(request);

            Diagnostic.Log("BaseLoader Initialize Complete");
        }
        /// <summary>
        /// 根据当前运行环境返回路径
        /// 如果是在编辑器环境 返回配置的编辑器路径
        /// 如果部署到H5 返回absoluteURL所在目录下的StreamingAssets
        /// 如果在mobile或主机环境 返回streamingAssetsPath
        /// 其他环境 返回 file:// + streamingAssetsPath
        /// </summary>
        /// <returns></returns>
        public static string GetRelativePath()
        {
            if (UnityEngine.Application.isEditor)
            {
                return FrameConfig.Instance.EditorAssetBundleFileRelativePath();
            }
            else if (Application.platform == RuntimePlatform.WebGLPlayer)
            {
                return Path.GetDirectoryName(Application.absoluteURL).Replace("\\", "/") + "/StreamingAssets";
            }
            else if (Application.isMobilePlatform || Application.isConsolePlatform)
            {
                return Application.streamingAssetsPath;
            }
            else if (Application.isMobilePlatform ||
                     Application.isConsolePlatform)
            {
                return Application.streamingAssetsPath;
            }
            return "file://" + Application.streamingAssetsPath;
        }

        /// <summary>
        /// Retrieves the base folder for the asset bundles on a platform.
        /// </summary>
        /// <returns>The platform folder for asset bundles.</returns>
        public static string GetPlatformFolderForAssetBundles()
        {
            return GetPlatformFolderForAssetBundles(Application.platform);
        }

        /// <summary>
        /// Retrieves the base folder for the asset bundles on a platform.
        /// </summary>
        /// <returns>The platform folder for asset bundles.</returns>
        /// <param name="platform">Platform for which the folder is requested.</param>
        public static string GetPlatformFolderForAssetBundles(RuntimePlatform platform)
        {

            // Maps each player to a folder name. Any platform not listed, including the editor
            // platforms and Linux, returns null.
            switch (platform)
            {
                #region 移动平台
                case RuntimePlatform.Android:
                    return "Android";
                case RuntimePlatform.IPhonePlayer:
                    return "iOS";
                #endregion
                #region WEB平台
                case RuntimePlatform.WebGLPlayer:
                    return "WebPlayer";
                    #endregion
            }

            #region PC平台
            switch (platform)
            {
                case RuntimePlatform.WindowsPlayer:
                    return "Windows";
                case RuntimePlatform.OSXPlayer:
                    return "OSX";
                default:
                    {
                        return null;
                    }
            }
            #endregion
        }

        /// <summary>
        /// 加载并实例化GameObject
        /// </summary>
        /// <param name="assetBundleName"></param>
        /// <param name="assetName"></param>
        public IEnumerator Load(string assetBundleName, string assetName)
        {
            Debug.Log("Start to load " + assetName + " at frame " + Time.frameCount);

            // A null operation ends the coroutine without logging a failure. The GameObject is
            // instantiated only when the loaded asset is non-null.
            AssetBundleLoadAssetOperation request = AssetBundleManager.LoadAssetAsync(assetBundleName, assetName, typeof(GameObject));
            if (request == null) yield break;
            yield return StartCoroutine(request);

            GameObject go = request.GetAsset<GameObject>();
            Debug.Log(assetName + (go == null ? " isn't" : " is") + " loaded successfully at frame " + Time.frameCount);

            if (go != null)
            {
                GameObject.Instantiate(go);
            }
        }

        /// <summary>
        /// 加载关卡场景
        /// </summary>
        /// <param name="assetBundleName"></param>
        /// <param name="levelName"></param>
        /// <param name="isAdditive"></param>
        /// <returns></returns>
        public IEnumerator LoadLevel(string assetBundleName, string levelName, bool isAdditive, bool isAsync = true)
        {
            Debug.Log("Start to load scene " + levelName + " at frame " + Time.frameCount);

            // PrapareLevelload always runs first and is awaited. AssetService overrides it to wait
            // for in-flight channel loads and any unused-asset unload.
            yield return UnityCoroutine.StartCoroutine(this, PrapareLevelload()).Coroutine;
            if (isAsync == true)
            {

                AssetBundleLoadOperation request = AssetBundleManager.LoadLevelAsync(assetBundleName, levelName, isAdditive);
                // A null operation ends the coroutine here, so the bundle unload and the garbage
                // collection below are skipped.
                if (request == null) yield break;
                yield return StartCoroutine(request);
            }
            else
            {
                yield return StartCoroutine(AssetBundleManager.LoadLevelSync(assetBundleName, levelName, isAdditive));
            }
            // After the scene loads, its bundle is unloaded by its lower-cased name and a managed
            // garbage collection is forced.
            AssetBundleManager.UnloadAssetBundle(assetBundleName.ToLower());
            //卸载assetbundle
            System.GC.Collect();
            Debug.Log("Finish loading scene " + levelName + " at frame " + Time.frameCount);
        }

        //------------------------------------------------------------------------------------------
        protected void Update()
        {

        }
        /// <summary>
        /// 当请求加载关卡的时候 调用之前准备工作
        /// </summary>
        /// <returns></returns>
        protected virtual IEnumerator PrapareLevelload()
        {
            yield break;
        }
        /// <summary>
        /// 重设路径
        /// </summary>
        /// <returns></returns>
        protected bool ResetPath()
        {
            // The flag is set and saved before the deletes, so a later start never repeats the
            // wipe, even if a delete threw. Exceptions from the deletes are swallowed. Returns
            // true only on the call that did the wipe.
            if (PlayerPrefs.GetInt(this.keyForResetPath, 0) != 0)
            {
                return false;
            }
            PlayerPrefs.SetInt(this.keyForResetPath, 1);
            PlayerPrefs.Save();

            try
            {
                FileUtils.DeletedDirectory(AssetBundleManager.EXTERNAL_FOLDER);
                FileUtils.DeletedDirectory(FramePlugins.GameEnvironment.StoragePath);
              
            }
            catch (System.Exception)
            {
            }
            Diagnostic.Instance.CloseAndResetLogFile();
            return true;
        }
        /// <summary>
        ///从StreamingAssets拷贝Manifest和Platform到PersisitenceAssets
        ///如果通过www对象读取
        /// </summary>
        /// <returns></returns>
        private IEnumerator CopyFileToOutPath()
        {
            // Copies the platform manifest bundle and its .manifest into EXTERNAL_FOLDER, and the
            // full config file into both EXTERNAL_FOLDER and FrameApplication.StoragePath. The
            // auto-download and URT config files go into storage only. CreateCopy skips any
            // destination that already exists, so existing copies are kept.
            string namePlat = GetPlatformFolderForAssetBundles();
            string manifest = ".manifest";
            string pathPlat = AssetBundleManager.EXTERNAL_FOLDER + namePlat;
            string pathPlatMani = pathPlat + manifest;
            yield return CreateCopy(AssetBundleManager.BaseDownloadingURL + namePlat, pathPlat);
            yield return CreateCopy(AssetBundleManager.BaseDownloadingURL + namePlat + manifest, pathPlatMani);

            string pathAllCon = AssetBundleManager.EXTERNAL_FOLDER + FramePlugins.GameEnvironment.Instance.AssetCfgAllFile;

            string inAll = AssetBundleManager.BaseDownloadingURL + FramePlugins.GameEnvironment.Instance.AssetCfgAllFile;
            string inAuto = AssetBundleManager.BaseDownloadingURL + FramePlugins.GameEnvironment.Instance.AssetCfgAutoDLFile;
            string inURT = AssetBundleManager.BaseDownloadingURL + FramePlugins.GameEnvironment.Instance.AssetCfgURTFile;

            yield return CreateCopy(inAll, pathAllCon);
            yield return CreateCopy(inAll, FrameApplication.StoragePath + FramePlugins.GameEnvironment.Instance.AssetCfgAllFile);
            yield return CreateCopy(inAuto, FrameApplication.StoragePath + FramePlugins.GameEnvironment.Instance.AssetCfgAutoDLFile);
            yield return CreateCopy(inURT, FrameApplication.StoragePath + FramePlugins.GameEnvironment.Instance.AssetCfgURTFile);

            yield return null;
        }
        /// <summary>
        /// 创建拷贝
        /// </summary>
        /// <param name="pathSrc"></param>
        /// <param name="pathDes"></param>
        /// <returns></returns>
        private IEnumerator CreateCopy(string pathSrc, string pathDes)
        {
            if (!FileUtils.Exists(pathDes))
            {
                byte[] data = null;
                if (pathSrc.Contains("://"))
                {
                    WWW www = new WWW(pathSrc);
                    yield return www;
                    data = www.bytes;
                    www.Dispose();
                }
                else
                {
                    data = FileUtils.getDataFromFile(pathSrc);
                }
                if (data != null && data.Length > 0)
                {
                    FileUtils.WriteBytes(pathDes, data);
                }
            }
            yield return null;
        }
    }
}
