/*
 * Loads and releases Unity AssetBundles through static state that is shared by every caller and
 * advanced once per frame by Update on a persistent GameObject. A load request resolves each
 * bundle's URL by comparing the internal and external descriptors in YMAssetDatabase and checking
 * which files exist. It then starts a WWW download and queues the bundle's dependencies, which
 * come from the manifest that matches the chosen source. Update moves finished downloads into the
 * loaded or error dictionaries and ticks the queued operations. Once a bundle and all its
 * dependencies are present, Update raises each dependency's reference count. Unloading lowers the
 * counts and unloads at zero, skipping resident bundles, and AutoUnloadAssetBundle releases
 * bundles whose tracked weak references have all died.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace ElteZo
{
    /// <summary>
    /// Update is the only instance member declared here; everything else is static, so the
    /// component made by Initialize only drives the per-frame work.
    /// </summary>
    public class AssetBundleManager : QuaveTor
    {

        #region Variants

        /// <summary>
        /// The base downloading url which is used to generate the full downloading url with the assetBundle names.
        /// </summary>
         static private string m_BaseDownloadingURL = "";

        /// <summary>
        /// Variants which is used to define the active variants.
        /// </summary>
        static private string[] m_Variants = new string[] {};

        /// <summary>
        /// AssetBundleManifest object which can be used to load the dependecies and check suitable assetBundle variants.
        /// </summary>
        static private AssetBundleManifest m_AssetBundleManifest = null;
        /// <summary>
        /// Used in place of m_AssetBundleManifest for hashes and dependencies whenever
        /// GetAssetBundleUrl picks the external copy of a bundle.
        /// </summary>
        static private AssetBundleManifest m_AssetBundleManifestExternal = null;


         #endregion

        #region eventHendle
        /// <summary>
        /// Notify monitor, when assetBundle missing
        /// </summary>
        public static event System.Action<string> NotifyMissingBundle;
        #endregion

        #region prop

        // the URL to the root AssetBundle directory.
        public static string BaseDownloadingURL { get { return m_BaseDownloadingURL; } set { m_BaseDownloadingURL = value; } } 

        /// <summary>
        /// Every read rebuilds the path and creates the directory if it is missing. The trailing
        /// slash lets a bundle name be appended directly.
        /// </summary>
        public static string EXTERNAL_FOLDER { 
            get { 
                string dataPath = FramePlugins.GameEnvironment.AssetRootPath + FrameConfig.Instance.AssetBundlesFolder () + "/" + BaseLoader.GetPlatformFolderForAssetBundles() + "/";
                if ( !System.IO.Directory.Exists( dataPath ) ) System.IO.Directory.CreateDirectory( dataPath );
                return dataPath; 
            } 
        }

        // Variants which is used to define the active variants.
        public static string[] Variants { get { return m_Variants; } set { m_Variants = value; } }

        // AssetBundleManifest object which can be used to load the dependecies and check suitable assetBundle variants.
        public static AssetBundleManifest AssetBundleManifestObject { get { return m_AssetBundleManifest; } set { m_AssetBundleManifest = value; } }
        public static AssetBundleManifest AssetBundleManifestObjectExternal { get { return m_AssetBundleManifestExternal; } set { m_AssetBundleManifestExternal = value; } }
        #endregion

        #region interface
        // Get loaded AssetBundle, only return vaild object when all the dependencies are downloaded successfully.
        static public LoadedAssetBundle GetLoadedAssetBundle (string assetBundleName, out string error)
        {
            // TryGetValue sets error to null when no failure is recorded, so a bundle that is
            // still downloading yields null with a null error. LoadLevelSync relies on this to
            // tell waiting apart from failure.
            if (m_DownloadingErrors.TryGetValue(assetBundleName, out error))
                return null;

            LoadedAssetBundle bundle = null;
            m_LoadedAssetBundles.TryGetValue(assetBundleName, out bundle);
            if (bundle == null)
                return null;

            // No dependencies are recorded, only the bundle itself is required.
            string[] dependencies = null;
            // LoadDependencies never stores an empty array, so a missing entry here means the
            // bundle has no dependencies.
            if (!m_Dependencies.TryGetValue(assetBundleName, out dependencies))
                return bundle;

            // Make sure all dependencies are loaded
            foreach (var dependency in dependencies)
            {
                // One failed dependency makes the whole bundle unusable, and the dependency's
                // error is what the caller sees.
                if (m_DownloadingErrors.TryGetValue(dependency, out error))
                    return null;

				LoadedAssetBundle dependentBundle;
				m_LoadedAssetBundles.TryGetValue(dependency, out dependentBundle);
                if (dependentBundle == null)
                    return null;
            }

            return bundle;
        }

        /// <summary>
        /// Same lookup without the dependency check, so the unload paths can treat a bundle as
        /// loaded while its dependencies are still downloading.
        /// </summary>
        static private LoadedAssetBundle GetLoadedAssetBundleInternal(string assetBundleName, out string error)
        {
            if (m_DownloadingErrors.TryGetValue(assetBundleName, out error))
                return null;

            LoadedAssetBundle bundle = null;
            m_LoadedAssetBundles.TryGetValue(assetBundleName, out bundle);
            if (bundle == null)
                return null;

            return bundle;
        }



        static public AssetBundleLoadManifestOperation Initialize(string manifestAssetBundleName)
        {
            // The GameObject carries this component so its Update runs, and DontDestroyOnLoad
            // keeps that per-frame work alive across scene changes.
            var go = new GameObject("AssetBundleManager", typeof(AssetBundleManager));
            UnityEngine.Object.DontDestroyOnLoad(go);

            // The true flag makes LoadAssetBundleInternal use a plain WWW instead of the manifest
            // hash and CRC, and it skips LoadDependencies. Both of those need a manifest, which
            // does not exist yet.
            LoadAssetBundle(manifestAssetBundleName, true);
			// The last argument is false here and true in LoadManifestExternal; the operation is
			// polled by Update until its own Update returns false.
			var operation = new AssetBundleLoadManifestOperation(manifestAssetBundleName, "AssetBundleManifest", typeof(AssetBundleManifest),false);
            m_InProgressOperations.Add(operation);
            return operation;
        }
        static public AssetBundleLoadManifestOperation LoadManifestExternal(string manifestAssetBundleName, bool bUnloadInternal = true)
        {
            // Called before GetAssetBundleUrl, which reads the external descriptors from
            // YMAssetDatabase to make its choice.
            YMAssetDatabase.Instance.LoadExternal();
            bool bExternal;
            GetAssetBundleUrl(manifestAssetBundleName, out bExternal);
            // Only an external resolution queues an operation; otherwise nothing is loaded and
            // callers receive null.
            if (bExternal)
            {
                // UnloadAssetBundle only lowers the reference count. If the count stays above
                // zero, the entry remains in m_LoadedAssetBundles and the following
                // LoadAssetBundle returns at once without downloading again.
                if(bUnloadInternal)
                {
                    //UnLoad Old One 
                    UnloadAssetBundle(manifestAssetBundleName);
                    LoadAssetBundle(manifestAssetBundleName, true);
                }
                var operation = new AssetBundleLoadManifestOperation(manifestAssetBundleName, "AssetBundleManifest", typeof(AssetBundleManifest), true);
                m_InProgressOperations.Add(operation);
                return operation;
            }
            return null;
        }


        static public IEnumerator InitAssetDatabase(string url)
        {
            Debug.Log("AssetBundleManager InitAssetDatabase >>" + url);
            // The request is polled once per frame. The using block disposes it after its text has
            // been handed to the asset database.
            using (WWW www = new WWW(url ))
            {
                while (!www.isDone)
                    yield return null;
                string text = www.text;
                YMAssetDatabase.Instance.Load(text);
            }

        }


        /// <summary>
        /// Dependencies are skipped for the manifest itself because LoadDependencies needs
        /// m_AssetBundleManifest to be set.
        /// </summary>
        static protected void LoadAssetBundle (string assetBundleName, bool isLoadingAssetBundleManifest = false)
        {
            LoadAssetBundleInternal(assetBundleName, isLoadingAssetBundleManifest);
            if (!isLoadingAssetBundleManifest) LoadDependencies(assetBundleName);            
        }

        // Remaps the asset bundle name to the best fitting asset bundle variant.
        static protected string RemapVariantName (string assetBundleName)
        {
            string[] bundlesWithVariant = new string[0];

            // If the asset bundle doesn't have variant, simply return.
            if (System.Array.IndexOf(bundlesWithVariant, assetBundleName) < 0)
                return assetBundleName;

            string[] split = assetBundleName.Split('.');

            // The loop keeps the candidate whose variant suffix comes earliest in m_Variants. For
            // example, with Variants {"hd","sd"} and candidates "ui.sd" and "ui.hd" for "ui",
            // index 0 wins and "ui.hd" is returned.
            int bestFit = int.MaxValue;
            int bestFitIndex = -1;
            // Loop all the assetBundles with variant to find the best fit variant assetBundle.
            for (var i = 0; i < bundlesWithVariant.Length; i++)
            {
                string[] curSplit = bundlesWithVariant[i].Split('.');
                if (curSplit[0] != split[0]) continue;

                int found = System.Array.IndexOf(m_Variants, curSplit[1]);                
                if (found != -1 && found < bestFit)
                {
                    bestFit = found;
                    bestFitIndex = i;
                }
            }
            if (bestFitIndex != -1)             
                return bundlesWithVariant[bestFitIndex];
            else
                return assetBundleName;
        }

        // Where we actuall call WWW to download the assetBundle.
        protected static bool LoadAssetBundleInternal (string assetBundleName, bool isLoadingAssetBundleManifest)
        {
            // An already-loaded bundle returns true without touching its reference count. Counts
            // change only in OnAssetBundleLoadSucc and UnloadAssetBundleInternal.
            LoadedAssetBundle bundle =null;
            
            m_LoadedAssetBundles.TryGetValue(assetBundleName, out bundle);
            if (bundle != null)
            {
                return true;
            }
                

			if (m_DownloadingWWWs.ContainsKey(assetBundleName))
                return false;

            
            WWW download = null;

            bool bExternal;
            var url = GetAssetBundleUrl(assetBundleName ,out bExternal);

            // The manifest bundle cannot be hash-checked against itself, so it is fetched
            // uncached.
            if (isLoadingAssetBundleManifest)
            {
                download = new WWW(url);
            }
            else
            {
                // The hash and CRC come from the same source that GetAssetBundleUrl chose.
                // LoadFromCacheOrDownload reuses a cached copy with a matching hash and checks the
                // CRC. A null manifest for the chosen source throws here, so the manifest must be
                // set before any non-manifest load.
                var hash = (bExternal? m_AssetBundleManifestExternal : m_AssetBundleManifest).GetAssetBundleHash(assetBundleName);
                uint ymCrc = YMAssetDatabase.Instance.GetAssetBundleCRC(assetBundleName ,bExternal);
                download = WWW.LoadFromCacheOrDownload(url, hash,ymCrc);

            }
            

            // From here Update owns the request and will move it to the loaded or error
            // dictionaries.
            m_DownloadingWWWs.Add(assetBundleName, download);
            return false;
        }

        /// <summary>
        /// Blocks the calling thread until the bundle is ready, for up to five seconds. It reuses
        /// an in-flight download if there is one, otherwise it starts one that is not registered in
        /// m_DownloadingWWWs. It does not load dependencies. It returns null on timeout or when the
        /// finished download holds no bundle.
        /// </summary>
        protected static LoadedAssetBundle LoadAssetBundleSync (string assetBundleName)
        {
            LoadedAssetBundle bundle;
            if (m_LoadedAssetBundles.TryGetValue(assetBundleName, out bundle))
            {
                return bundle;
            }

            bool bExternal;
            var url = GetAssetBundleUrl(assetBundleName, out bExternal);
            WWW download = null;
            if (!m_DownloadingWWWs.TryGetValue(assetBundleName, out download))
            {
                var hash = (bExternal ? m_AssetBundleManifestExternal : m_AssetBundleManifest).GetAssetBundleHash(assetBundleName);
                uint ymCrc = YMAssetDatabase.Instance.GetAssetBundleCRC(assetBundleName , bExternal);
                download = WWW.LoadFromCacheOrDownload(url, hash, ymCrc);
            }

            // realtimeSinceStartup keeps advancing regardless of Time.timeScale, so the timeout is
            // measured in real seconds.
            float time = Time.realtimeSinceStartup;

            while(true)
            {
                if(download.isDone)
                {
                    if (download.assetBundle != null)
                    {
                        bundle = new LoadedAssetBundle(download.assetBundle);
                        m_LoadedAssetBundles.Add(assetBundleName, bundle);
                        // Remove returns true only for a download taken from the shared map.
                        // Update will never see that download, so it is queued for the dependency
                        // reference step here instead.
                        if (m_DownloadingWWWs.Remove(assetBundleName))
                            delayAddRefList.Add(assetBundleName);
                        m_DownloadingWWWsReqCount.Remove(assetBundleName);
                    }
                    break;
                }

                // Five seconds of real time without isDone ends the wait and leaves bundle null.
                if(Time.realtimeSinceStartup - time > 5)
                {
                    Diagnostic.Error("LoadAssetBundleSync time out:" + assetBundleName);
                    break;
                }
            }

            return bundle;
        }

        /// <summary>
        /// CRC Logic:
        /// External != Null && Internal = Null   use the exteranl versoin
        /// External = Null && Internal != Null   use the internal versoin
        /// External = Null && Internal = Null   use the internal path but will throw a exception while loading
        /// External != Null && Internal != Null   will check CRC and choose one version to use
        /// </summary>
        /// <param name="assetBundleName"></param>
        /// <returns></returns>
        protected static string GetAssetBundleUrl(string assetBundleName, out bool external)
        {
            YMAssetbundleDesc externalAssetbundleDesc = YMAssetDatabase.Instance.GetAssetbundleDesc(assetBundleName, true);
            var pathInternal = BaseDownloadingURL + assetBundleName;
            // Reading EXTERNAL_FOLDER also creates that directory if needed.
            var pathExternal = EXTERNAL_FOLDER + assetBundleName;

            // With no external descriptor the internal path is returned without any file check,
            // and no missing-bundle notice is raised.
            if (externalAssetbundleDesc == null)
            {
                external = false;
                return pathInternal;
            }

            var internalAssetbundleDesc = YMAssetDatabase.Instance.GetAssetbundleDesc(assetBundleName, false);
            if(internalAssetbundleDesc != null)
            {
                // Matching CRCs mean both copies are the same build, so the internal copy is
                // preferred.
                if (externalAssetbundleDesc.CRC == internalAssetbundleDesc.CRC)
                {
                    if (System.IO.File.Exists(pathInternal))
                    {
                        external = false;
                        return pathInternal;
                    }
                        

                    if (System.IO.File.Exists(pathExternal))
                    {
                        external = true;
                        return "file://" + pathExternal;
                    }
                        

                    // If neither file exists, the miss is reported and the internal path is still
                    // returned, so the load goes ahead and fails in the download.
                    HandleBundleMissLogic(assetBundleName);
                    external = false;
                    return pathInternal;
                }
                else
                {
                    // Differing CRCs mean the external copy is newer content, so it is tried
                    // before the internal one.
                    if (System.IO.File.Exists(pathExternal))
                    {
                        external = true;
                        return "file://" + pathExternal;
                    }
                        

                    if (System.IO.File.Exists(pathInternal))
                    {
                        external = false;
                        return pathInternal;
                    }
                        

                    HandleBundleMissLogic(assetBundleName);
                    external = false;
                    return pathInternal;
                }
            }
            else
            {
                // With only an external descriptor, the external file is preferred, then the
                // internal one as a fallback.
                if (System.IO.File.Exists(pathExternal))
                {
                    external = true;
                    return "file://" + pathExternal;
                }
                    

                if (System.IO.File.Exists(pathInternal))
                {
                    external = false;
                    return pathInternal;
                }
                    

                HandleBundleMissLogic(assetBundleName);
                external = false;
                return pathInternal;
            }

        }

        /// <summary>
        /// Incremented on each reported miss; nothing in this class reads it.
        /// </summary>
        static int _bundleMissingTimes = 0;
        static private void HandleBundleMissLogic(string assetBundleName)
        {
            Diagnostic.Log("AssetBundleManager: bundle {0} is missing", assetBundleName);

            _bundleMissingTimes++;

            // Handlers run synchronously inside URL resolution, so they can fire from load,
            // dependency lookup or LoadManifestExternal calls.
            if(NotifyMissingBundle != null)
            {
                NotifyMissingBundle(assetBundleName);
            }
        }

        /// <summary>
        /// A failure to delete the asset config file is logged, but the application is restarted
        /// either way.
        /// </summary>
        static private void RepairLostBundle()
        {
            try
            {
                if (System.IO.File.Exists(FramePlugins.GameEnvironment.AssetConfigPath))
                {
                    System.IO.File.Delete(FramePlugins.GameEnvironment.AssetConfigPath);
                }
            }
            catch(System.Exception)
            {
                Diagnostic.Error("AssetBundleManager RepairLostBundle error:" + FramePlugins.GameEnvironment.AssetConfigPath);
            }

            Native.RestartApplication();
        }

        /// <summary>
        /// Checks only the descriptors, internal first, then external; no file on disk is examined.
        /// </summary>
        public static bool CheckAssetBundleExist(string assetBundleName)
        {
            YMAssetbundleDesc internalDesc = YMAssetDatabase.Instance.GetAssetbundleDesc(assetBundleName, false);
            if(internalDesc == null)
            {
                internalDesc = YMAssetDatabase.Instance.GetAssetbundleDesc(assetBundleName, true);
            }

            return internalDesc != null;
        }


        /// <summary>
        /// An internal descriptor takes priority and only the internal path is checked for it. The
        /// external path is checked only when no internal descriptor exists.
        /// </summary>
        public static bool CheckFileExist(string assetBundleName)
        {
            YMAssetbundleDesc externalDesc = YMAssetDatabase.Instance.GetAssetbundleDesc(assetBundleName, false);

            if (externalDesc == null)
            {
                externalDesc = YMAssetDatabase.Instance.GetAssetbundleDesc(assetBundleName, true);
                if (externalDesc == null)
                    return false;
                string pathExternal = EXTERNAL_FOLDER + externalDesc.Name;
                return FileUtils.Exists(pathExternal);
            }
            else
            {
                string pathInternal = BaseDownloadingURL + externalDesc.Name;
                return FileUtils.Exists(pathInternal);
            }

           
        }

        // Sets up download operation for the given asset bundle if it's not downloaded already.
        protected static void LoadDependencies( string assetBundleName)
        {            
            // Dependencies cannot be found without the internal manifest, so the load proceeds
            // without them.
            if (m_AssetBundleManifest == null)
            {
                Debug.LogError("Please initialize AssetBundleManifest by calling AssetBundleManager.Initialize()");
                return;
            }

            // Get dependecies from the AssetBundleManifest object..
            string[] dependencies;
            // The external manifest is consulted only when it is set. The source is then decided
            // by the same URL resolution, which may raise NotifyMissingBundle.
            if(m_AssetBundleManifestExternal == null)
            {
                dependencies = m_AssetBundleManifest.GetAllDependencies(assetBundleName);
            }
            else
            {
                bool bExternal;
                GetAssetBundleUrl(assetBundleName, out bExternal);

                if(bExternal)
                {
                    dependencies = m_AssetBundleManifestExternal.GetAllDependencies(assetBundleName);
                }
                else
                {
                    dependencies = m_AssetBundleManifest.GetAllDependencies(assetBundleName);
                }
            }
           
            // Empty arrays are never kept, so GetLoadedAssetBundle treats an absent entry as
            // having no dependencies.
            if (m_Dependencies.ContainsKey(assetBundleName))
            {
                if (0 == dependencies.Length)
                    m_Dependencies.Remove(assetBundleName);
                else
                    m_Dependencies[assetBundleName] = dependencies;
            }
            else
            {
                if (dependencies.Length > 0)
                    m_Dependencies.Add(assetBundleName, dependencies);
            }

            // GetAllDependencies already returns indirect dependencies too, so loading each one
            // through LoadAssetBundleInternal, without recursing, covers the whole tree.
            for (var i = 0; i < dependencies.Length; i++)
                LoadAssetBundleInternal(dependencies[i], false);

        }

        // Unload assetbundle and its dependencies.
        public static void UnloadAssetBundle(string assetBundleName)
        {
            // Dependencies are released only when the bundle itself was actually unloaded, not
            // when its count merely dropped.
            if (UnloadAssetBundleInternal(assetBundleName))
            {
                UnloadDependencies(assetBundleName);
            }
        }

        /// <summary>
        /// Lowers only this bundle's count, leaving its dependencies' counts as they are.
        /// </summary>
        public static void UnloadAssetBundleSelfOnly(string assetBundleName)
        {
            UnloadAssetBundleInternal(assetBundleName);
        }
        /// <summary>
        /// Lowers each recorded dependency's count once, whatever the state of the bundle itself.
        /// </summary>
        public static void UnloadAssetbundleDependencies(string assetBundleName)
        {
            UnloadDependencies(assetBundleName);
        }

        /// <summary>
        /// The m_Dependencies entry is left in place, so each call lowers the dependencies' counts
        /// again.
        /// </summary>
        protected static void UnloadDependencies( string assetBundleName)
        {
            string[] dependencies = null;
            if (!m_Dependencies.TryGetValue(assetBundleName, out dependencies))
                return;

            // Loop dependencies.
            foreach(var dependency in dependencies)
            {
                UnloadAssetBundleInternal(dependency);
            }
        }

        /// <summary>
        /// Resident bundles return false before any change. Otherwise the count drops by one, and
        /// at zero or below the bundle is unloaded with Unload(false), which keeps assets already
        /// loaded from it. Its weak-reference list and pending reference step are dropped too. It
        /// returns true only in that last case.
        /// </summary>
        protected static bool UnloadAssetBundleInternal(string assetBundleName)
        {
            string error;
            LoadedAssetBundle bundle = GetLoadedAssetBundleInternal(assetBundleName, out error);
            if (bundle != null)
            {
                if (IsResidentAB(assetBundleName))
                    return false;

                bundle.m_ReferencedCount--;
                if (bundle.m_ReferencedCount <= 0)
                {
                    bundle.m_AssetBundle.Unload(false);
                    m_LoadedAssetBundles.Remove(assetBundleName);
                    abRefDict.Remove(assetBundleName);
                    delayAddRefList.Remove(assetBundleName);
                    Debug.Log("AssetBundle " + assetBundleName + " has been unloaded successfully");
                    return true;
                }
            }
            
            return false;
        }

        /// <summary>
        /// Resolves and records dependencies exactly as LoadDependencies does but starts no loads.
        /// It returns null when the internal manifest is not set.
        /// </summary>
        private static string[] GetAssetBundleDependencies(string assetBundleName)
        {
            if (m_AssetBundleManifest == null)
            {
                Debug.LogError("Please initialize AssetBundleManifest by calling AssetBundleManager.Initialize()");
                return null;
            }

            // Get dependecies from the AssetBundleManifest object..
            string[] dependencies = null;
            if (m_AssetBundleManifestExternal == null)
            {
                dependencies = m_AssetBundleManifest.GetAllDependencies(assetBundleName);
            }
            else
            {
                bool bExternal;
                GetAssetBundleUrl(assetBundleName, out bExternal);

                if (bExternal)
                {
                    dependencies = m_AssetBundleManifestExternal.GetAllDependencies(assetBundleName);
                }
                else
                {
                    dependencies = m_AssetBundleManifest.GetAllDependencies(assetBundleName);
                }
            }

            if (m_Dependencies.ContainsKey(assetBundleName))
            {
                if (0 == dependencies.Length)
                    m_Dependencies.Remove(assetBundleName);
                else
                    m_Dependencies[assetBundleName] = dependencies;
            }
            else
            {
                if (dependencies.Length > 0)
                    m_Dependencies.Add(assetBundleName, dependencies);
            }

            return dependencies;
        }

        #endregion


        // All the assetbundles being loaded.
        static Dictionary<string, LoadedAssetBundle> m_LoadedAssetBundles = new Dictionary<string, LoadedAssetBundle>();

        // All the assetBundle WWW downloads being in progress.
        static Dictionary<string, WWW> m_DownloadingWWWs = new Dictionary<string, WWW>();

        /// <summary>
        /// Entries are only removed in this class, always together with the matching
        /// m_DownloadingWWWs key.
        /// </summary>
        static Dictionary<string, int> m_DownloadingWWWsReqCount = new Dictionary<string, int>();

        // Failed assetBundle download WWWs.
        static Dictionary<string, string> m_DownloadingErrors = new Dictionary<string, string>();


        // AssetBundles we're going to load.
        static List<AssetBundleLoadOperation> m_InProgressOperations = new List<AssetBundleLoadOperation>();

        // Dependencies mapping
        static Dictionary<string, string[]> m_Dependencies = new Dictionary<string, string[]>();


        /// <summary>
        /// These lists are reused every frame and collect keys because m_DownloadingWWWs cannot be
        /// changed while it is being enumerated.
        /// </summary>
        static List<string> m_keysToRemove = new List<string>();
        static List<string> m_keysToRetry = new List<string>();
        static int _retryTTest = 0;
        /// <summary>
        /// Each frame runs in this order: sort finished downloads, restart empty ones, drop
        /// finished entries, tick operations, then apply dependency reference counts. Because
        /// operations are ticked after the moves, they see bundles that finished this frame.
        /// </summary>
        void Update()
        {
            m_keysToRemove.Clear();
            m_keysToRetry.Clear();
            // Collect all the finished WWWs.
            var keys = m_DownloadingWWWs.GetEnumerator();
            while (keys.MoveNext())
            {
                var wwwInfo = keys.Current;
                WWW download = wwwInfo.Value;
                // Only the first error for a name is kept. It stays until
                // UnloadAssetBundleMananger clears the map, so GetLoadedAssetBundle keeps failing
                // even if a later download succeeds.
                if (download.error != null)
                {
                    if (!m_DownloadingErrors.ContainsKey(wwwInfo.Key))
                    {
                        m_DownloadingErrors.Add(wwwInfo.Key,  download.error);
                    }
                    m_keysToRemove.Add(wwwInfo.Key);
                    
                    continue;
                }

                if (download.isDone )
                {
                    // The bundle is queued in delayAddRefList because its dependencies may still
                    // be downloading.
                    if (download.assetBundle != null)
                    {
                        LoadedAssetBundle bundle = new LoadedAssetBundle(download.assetBundle);

                        m_LoadedAssetBundles.Add(wwwInfo.Key, bundle);
                        m_keysToRemove.Add(wwwInfo.Key);

                        delayAddRefList.Add(wwwInfo.Key);
                    }
                    else
                    {
                        // A download that is done but holds no bundle is neither an error nor a
                        // success, so it is restarted.
                        Diagnostic.Warn( " load assetbundle {0} is null ... ; err:{1}; progress :{2}", wwwInfo.Key, download.error, download.progress );
                        m_keysToRetry.Add(wwwInfo.Key);
                    }
                }
            }
             
            for (var i = 0; i < m_keysToRetry.Count; i++)
            {
                string key = m_keysToRetry[i];
                // Replacing a value outside the enumeration is allowed. The restart uses a plain
                // WWW on the same URL, not the cached, CRC-checked path.
                WWW origWWW = m_DownloadingWWWs[key];
                string url = origWWW.url;
                origWWW.Dispose();

                string assetBundleName = key;
                var hash = m_AssetBundleManifest.GetAssetBundleHash(assetBundleName);
                uint ymCrc = YMAssetDatabase.Instance.GetAssetBundleCRC(assetBundleName ,false);

                WWW download = new WWW(url);
                
                m_DownloadingWWWs[key] = download;
            }

            for (var i = 0; i < m_keysToRemove.Count; i++)
            {
                var key = m_keysToRemove[i];
                WWW download = m_DownloadingWWWs[key];
                m_DownloadingWWWs.Remove(key);
                m_DownloadingWWWsReqCount.Remove(key);
                download.Dispose();
            }

            // Update all in progress operations
            for (int i = 0; i < m_InProgressOperations.Count; )
            {
                if (!m_InProgressOperations[i].Update())
                {
                    m_InProgressOperations.RemoveAt(i);
                }
                else
                    i++;
            }

            // A bundle stays queued until it and all its dependencies are loaded. For example,
            // bundle a with dependencies b and c leaves the list on the first frame all three are
            // present, and b and c each gain one reference. A failed dependency keeps the entry
            // here indefinitely.
            for (int i = 0; i < delayAddRefList.Count; )
            {
                string err;
                string bundleName = delayAddRefList[i];
                LoadedAssetBundle bundle = GetLoadedAssetBundle(bundleName, out err);
                if(bundle != null)
                {
                    OnAssetBundleLoadSucc(bundleName);
                    delayAddRefList.RemoveAt(i);
                }
                else
                {
                    i++;
                }
            }
        }

        // Load asset from the given assetBundle.
        static public AssetBundleLoadAssetOperation LoadAssetAsync(string assetBundleName, string assetName, System.Type type)
        {
			AssetBundleLoadAssetOperation operation = null;
			LoadAssetBundle(assetBundleName);
			operation = new AssetBundleLoadAssetOperationFull(assetBundleName, assetName, type);

			m_InProgressOperations.Add(operation);

			return operation;
        }
		// Load level from the given assetBundle.

		static public AssetBundleLoadOperation LoadLevelAsync (string assetBundleName, string levelName, bool isAdditive)
		{
			AssetBundleLoadOperation operation = null;

			LoadAssetBundle(assetBundleName);
			operation = new AssetBundleLoadLevelOperation(assetBundleName, levelName, isAdditive);
			
			m_InProgressOperations.Add(operation);
			
			return operation;
		}

        /// <summary>
        /// Names are lowercased before use. The coroutine waits one frame at a time until the
        /// bundle and its dependencies are loaded or an error is recorded, and it loads the scene
        /// only on success.
        /// </summary>
        static public IEnumerator LoadLevelSync(string assetBundleName, string levelName, bool isAdditive)
        {
            assetBundleName = assetBundleName.ToLower();
            levelName = levelName.ToLower();

            LoadAssetBundle(assetBundleName);
			string error;
            LoadedAssetBundle bundle = GetLoadedAssetBundle(assetBundleName, out error);
            while (bundle == null && string.IsNullOrEmpty(error))
			{
				yield return null;
                bundle = GetLoadedAssetBundle(assetBundleName, out error);
            }
            if(bundle != null)
            {
                if(isAdditive)
                {
                    Application.LoadLevelAdditive(levelName);
                }
                else
                {
                    Application.LoadLevel(levelName);
                }
            }
            
            // The extra frame lets the scene load requested above take effect before the coroutine
            // ends.
            yield return null;//important
        }

        /// <summary>
        /// Same pattern as LoadAssetAsync, with an operation built for loading all assets.
        /// </summary>
        static public AssetBundleLoadAssetOperation LoadAllAssetAsync(string assetBundleName, string assetName, System.Type type)
        {
            AssetBundleLoadAssetOperation operation = null;
            {
                LoadAssetBundle(assetBundleName);
                operation = new AssetBundleLoadAllAssetOperation(assetBundleName, assetName, type);
            }
            m_InProgressOperations.Add(operation);
            return operation;
        }


        /// <summary>
        /// When the bundle or any dependency is not ready, including after a recorded error, this
        /// falls back to LoadAssetBundleSync. That call loads only the bundle itself, so assets
        /// that need dependencies may come back incomplete.
        /// </summary>
        static public Object LoadAssetSync(string assetBundleName, string assetName, System.Type type)
        {
            string error = string.Empty;

            LoadedAssetBundle bundle = GetLoadedAssetBundle(assetBundleName, out error);
            if (bundle == null)
            {
                bundle = LoadAssetBundleSync(assetBundleName);
                if(bundle == null)
                {
                    Diagnostic.Warn("asset bundle path {0}  not existed in  AssetBundleManager", assetBundleName, assetName);
                    return null;
                }
            }

            return bundle.m_AssetBundle.LoadAsset(assetName, type);
        }

        /// <summary>
        /// Unloads every loaded bundle regardless of reference counts or resident status. It clears
        /// the loaded and dependency maps but leaves downloads, errors, weak references and
        /// delayAddRefList untouched.
        /// </summary>
        public static void UnloadAllAssetBundle()
        {
            foreach (var bundleName in m_LoadedAssetBundles.Keys)
			{
				LoadedAssetBundle pAssetBundle = null;
				m_LoadedAssetBundles.TryGetValue(bundleName, out pAssetBundle);
				if (pAssetBundle != null)
					pAssetBundle.m_AssetBundle.Unload (false);
            }

            m_LoadedAssetBundles.Clear();
            m_Dependencies.Clear();
        }

        /// <summary>
        /// Clearing recorded errors lets GetLoadedAssetBundle report the bundles again once they
        /// are loaded.
        /// </summary>
        public static void UnloadAssetBundleMananger()
        {
            m_DownloadingErrors.Clear();
        }


        /// <summary>
        /// Writes each loaded bundle's reference count at error log level.
        /// </summary>
        public static void print()
        {
            Debug.LogError("------------m_LoadedAssetBundles-------------");
            foreach (var bundleName in m_LoadedAssetBundles.Keys)
            {
                Debug.LogError("print ReferencedCount: " + bundleName + " " + m_LoadedAssetBundles[bundleName].m_ReferencedCount);
            }
            Debug.LogError("---------------------------------------------");
        }

        /// <summary>
        /// Swaps oldWeakRef for newWeakRef in the bundle's tracking list and skips duplicates. When
        /// newWeakRef is null nothing changes, not even removal of the old reference. bundlePath
        /// must match the loaded-bundle key for AutoUnloadAssetBundle to act on it.
        /// </summary>
        public static void AddRef(string bundlePath, System.WeakReference oldWeakRef, System.WeakReference newWeakRef)
        {
            if (string.IsNullOrEmpty(bundlePath))
            {
                Debug.LogError("AddRef error bundlePath null");
                return;
            }

            if (newWeakRef != null)
            {
                List<System.WeakReference> refList;
                if (!abRefDict.TryGetValue(bundlePath, out refList))
                {
                    refList = new List<System.WeakReference>();
                    abRefDict.Add(bundlePath, refList);
                }

                if (oldWeakRef != null)
                {
                    refList.Remove(oldWeakRef);
                }

                if (!refList.Contains(newWeakRef))
                {
                    refList.Add(newWeakRef);
                }
            }
        }


        /// <summary>
        /// Bundles with no entry here are never considered by AutoUnloadAssetBundle.
        /// UnloadAssetBundleInternal removes the entry when it unloads a bundle.
        /// </summary>
        static Dictionary<string, List<System.WeakReference>> abRefDict = new Dictionary<string, List<System.WeakReference>>();

        /// <summary>
        /// Names are only ever added to this list; resident bundles are never unloaded by the
        /// reference-counted paths.
        /// </summary>
        static List<string> residentABList = new List<string>();

        public static List<string> delayAddRefList = new List<string>();

        /// <summary>
        /// The first pass collects bundles that have at least one live target. The second pass
        /// iterates over a copy of the keys because UnloadAssetBundle removes entries from
        /// abRefDict. Only bundles with a count of exactly 0 are unloaded. The decrement takes such
        /// a count to -1, which is at or below zero, so the bundle is unloaded and its dependencies
        /// are released.
        /// </summary>
        public static void AutoUnloadAssetBundle()
        {
            List<string> notNullRefPair = new List<string>();
            foreach (var pair in abRefDict)
            {
                List<System.WeakReference> refList = pair.Value;
                if (refList != null)
                {
                    for (int i = 0; i < refList.Count; i++)
                    {
                        System.WeakReference weakRef = refList[i];
                        if (weakRef != null && weakRef.IsAlive && weakRef.Target != null)
                        {
                            notNullRefPair.Add(pair.Key);
                            break;
                        }
                    }
                }
            }

            foreach (var pair in new List<string>(abRefDict.Keys))
            {
                if (!notNullRefPair.Contains(pair))
                {
                    string err;
                    LoadedAssetBundle bundle = GetLoadedAssetBundleInternal(pair, out err);
                    if(bundle != null && bundle.m_ReferencedCount == 0)
                    {
                        UnloadAssetBundle(pair);
                    }
                }
            }
        }

        /// <summary>
        /// Raises the count of each loaded dependency by one, but not the bundle's own count.
        /// Dependencies that are not loaded are skipped silently.
        /// </summary>
        public static void OnAssetBundleLoadSucc(string assetBundleName)
        {
            string[] dependencies = null;
            if (!m_Dependencies.TryGetValue(assetBundleName, out dependencies))
                return;
            for (int i = 0; i < dependencies.Length; i++)
            {
                string bundleName = dependencies[i];
                LoadedAssetBundle bundle = null;
                if (m_LoadedAssetBundles.TryGetValue(bundleName, out bundle))
                {
                    bundle.m_ReferencedCount++;
                }
                    
            }
        }

        public static bool IsResidentAB(string bundlePath)
        {
            return residentABList.Contains(bundlePath);
        }

        /// <summary>
        /// A null array is ignored and names already listed are not added twice.
        /// </summary>
        public static void SetResidentAB(string[] bundlePathArray)
        {
            if (bundlePathArray != null)
            {
                for(int i = 0; i < bundlePathArray.Length; ++i)
                {
                    if(!residentABList.Contains(bundlePathArray[i]))
                        residentABList.Add(bundlePathArray[i]);
                }
            }
        }
    }
}
