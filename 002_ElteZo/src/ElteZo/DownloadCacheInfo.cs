/*
 * Describes the image cache categories. Each instance carries a cache size, the folder in use, the
 * PlayerPrefs key that stores that folder, and the default folder prefix. The constructor is
 * protected, so the three static instances are the only ones built here. SavaNewPath writes a new
 * folder under a key and points the given instance at it.
 */
using UnityEngine;

namespace ElteZo
{
    /// <summary>
    /// 下载缓存信息
    /// </summary>
    public class DownloadCacheInfo
    {
        //缓存大小
        public readonly int cacheSize;

        //缓存路径
        public string cachePath;

        //缓存路径对应的key
        public readonly string pathKey;

        //默认缓存路径
        public readonly string defaultPath;

        //陌生人头像
        public static readonly DownloadCacheInfo STRANGER_HEAD = new DownloadCacheInfo(200, FrameConfig.GetPath("head", "StrangerHead"), "StrangerHead", "head");

        //好友头像
        public static readonly DownloadCacheInfo FRIEND_HEAD = new DownloadCacheInfo(300, FrameConfig.GetPath("friendhead", "friendHeadPath"), "friendHeadPath", "friendhead");

        //活动图
        public static readonly DownloadCacheInfo ACTIVITY_IMAGE = new DownloadCacheInfo(50, FrameConfig.GetPath("activityimage", "activityImage"), "activityImage", "activityimage");


        /// <summary>
        /// Only cachePath stays writable after construction, because SavaNewPath replaces it when a
        /// cache folder is moved.
        /// </summary>
        protected DownloadCacheInfo(int cacheSize, string cachePath, string pathKey, string defaultPath)
        {
            this.cacheSize = cacheSize;
            this.cachePath = cachePath;
            this.pathKey = pathKey;
            this.defaultPath = defaultPath;
        }



        /// <summary>
        /// 保存路径
        /// </summary>
        /// <param name="pathKey"></param>
        /// <param name="newPath"></param>
        /// <param name="cacheInfo"></param>
        /// <returns></returns>
        public static bool SavaNewPath(string pathKey, string newPath, DownloadCacheInfo cacheInfo)
        {
            // Returns false when PlayerPrefs throws; the exception is logged, not rethrown.
            bool isSuccess = false;
            try
            {
                PlayerPrefs.SetString(pathKey, newPath);
                PlayerPrefs.Save();
                // A null cacheInfo still saves the preference; only the in-memory path update is
                // skipped.
                if (cacheInfo != null)
                {
                    cacheInfo.cachePath = newPath;
                }
                isSuccess = true;
            }
            catch (System.Exception e)
            {
                Diagnostic.Error(e.ToString());
            }
            return isSuccess;
        }
    }
}
