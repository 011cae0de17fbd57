/*
 * Loads a game assembly at runtime once an asset check has finished, then finds its entry type and
 * reports it through a callback. Start waits for the AssetChecker to report Complete, confirms the
 * assembly file exists at the configured path, and hands a file URL to an AssetBundleLoader whose
 * completion callback passes the bytes to LoadAssembly. On failure the code records AssemblyError
 * and invokes AssemblyLoadedCb with null, so subscribers should check for null.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace FramePlugins
{
    public class AssemblyLoader: MonoBehaviour
    {
        private System.Type gameType;
        public Type GameType
        {
            get { return gameType; }
            set { gameType = value; }
        }

        private string assemblyError;
        public string AssemblyError
        {
            get { return assemblyError; }
            set { assemblyError = value; }
        }

        /// <summary>
        /// Receives the entry type on success, or null on failure, in which case AssemblyError
        /// holds the reason.
        /// </summary>
        public Action<Type> AssemblyLoadedCb;
        
        public IEnumerator Start ()
        {
            yield return StartCoroutine(WaitAssetCheck());
            var pathFilePath = string.Empty;
            if(CheckAssemblyStoragePath(out pathFilePath))
                pathFilePath = "file://" + pathFilePath;
            else
            {
                AssemblyError = "Assembly file not exist";
                AssemblyLoadedCb?.Invoke(null);
                yield break;
            }

            var assetLoader = gameObject.AddComponent<AssetBundleLoader>().LoadAssetBundleAsync(pathFilePath);
            // Loading continues asynchronously, and OnLoadAssemblyData runs when the loader
            // finishes.
            assetLoader.OnLoadedCB = OnLoadAssemblyData;
			
        }

        /// <summary>
        /// A non-empty error takes priority over any data; the bytes are passed on only when the
        /// error is null or empty.
        /// </summary>
        private void OnLoadAssemblyData(byte[] assemblyData, string error)
        {
            if (string.IsNullOrEmpty(error))
            {
                LoadAssembly(assemblyData);
            }
            else
            {
                AssemblyError = error;
                AssemblyLoadedCb?.Invoke(null);
            }
        }
        public bool LoadAssembly (byte[] assemblyData)
        {
            Assembly loadedAssembly = null;
            try
            {
                loadedAssembly = Assembly.Load(assemblyData);
            }
            catch (Exception e)
            {
                Debug.LogError(e.Message);
            }
            if (loadedAssembly != null)
            {
                Type startGameT = null;
                // Matches by simple name only, so the first type named Application in any
                // namespace is chosen.
                startGameT = loadedAssembly.GetTypes().FirstOrDefault(t => t.Name == "Application");
                if (startGameT != null)
                {
                    GameType = startGameT;
                    AssemblyLoadedCb?.Invoke(GameType);
                }
                else
                {
                    AssemblyError = " can not find start game script... ";
                    AssemblyLoadedCb?.Invoke(null);
                    Debug.LogError(" can not find start game script... ");
                }
                // Returns true once the assembly has loaded, even when no entry type was found; in
                // that case the callback has already received null.
                return true;
            }
            else
            {
                AssemblyError = " load game  assembly failed...";
                AssemblyLoadedCb?.Invoke(null);
                Debug.LogError(" load game  assembly failed...");
                return false;
            }
        }

        IEnumerator WaitAssetCheck()
        {
            var ac = this.gameObject.AddComponent<AssetChecker>();
            // Polls once per frame until the checker reports completion; if it is already
            // complete, no frame is waited.
            while (!ac.Complete)
            {
                yield return null;
                Debug.LogError(" wait for asset check complete... ");
            }
        }

        public bool CheckAssemblyStoragePath (out string filePath)
        {
            filePath = GameEnvironment.AssemblyPath;
            return File.Exists(filePath);
        }

        public string GetRelativePath ()
        {
            if (Application.isEditor)
                return "file://" + Application.streamingAssetsPath.Replace("\\", "/");
            else if (Application.isMobilePlatform || Application.isConsolePlatform)
                return Application.streamingAssetsPath;
            else // For standalone player.
                return "file://" + Application.streamingAssetsPath;
        }
    }
}
