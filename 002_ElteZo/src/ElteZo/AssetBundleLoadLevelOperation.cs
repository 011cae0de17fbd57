/*
 * Polls AssetBundleManager on each Update until the scene's bundle is loaded, then starts
 * LoadSceneAsync for the level, either additive or replacing the open scenes, and stops asking for
 * updates. A bundle error is logged and ends the operation at once. IsDone follows the scene load,
 * so a caller yielding on the operation resumes when the scene has loaded or the bundle has
 * failed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

namespace ElteZo
{
    /// <summary>
    /// Loads a scene once AssetBundleManager has its bundle; done when the scene load is, or at
    /// once when the bundle failed.
    /// </summary>
    public class AssetBundleLoadLevelOperation : AssetBundleLoadOperation
    {
        protected string m_AssetBundleName;
        protected string m_LevelName;
        protected bool m_IsAdditive;
        protected string m_DownloadingError;
        protected AsyncOperation m_Request;

        public AssetBundleLoadLevelOperation(string assetbundleName, string levelName, bool isAdditive)
        {
            m_AssetBundleName = assetbundleName;
            m_LevelName = levelName;
            m_IsAdditive = isAdditive;
        }

        public override bool Update()
        {
            // Once the scene load has started or an error has been seen, Update returns false at
            // once, so LoadSceneAsync is started only once.
            if (m_Request != null || m_DownloadingError != null)
                return false;

            LoadedAssetBundle bundle = AssetBundleManager.GetLoadedAssetBundle(m_AssetBundleName, out m_DownloadingError);
            if (bundle != null)
            {
                m_Request = SceneManager.LoadSceneAsync(m_LevelName, m_IsAdditive ? LoadSceneMode.Additive : LoadSceneMode.Single);
                return false;
            }
            if (m_DownloadingError != null)
            {
                Diagnostic.Error("load scene bundle {0} failed: {1}", m_AssetBundleName, m_DownloadingError);
                return false;
            }
            return true;
        }

        public override bool IsDone()
        {
            if (m_DownloadingError != null)
                return true;
            return m_Request != null && m_Request.isDone;
        }
    }
}
