/*
 * Hands out one ImageDownloader per cache folder, creating it on the first request and reusing it
 * afterwards from a dictionary keyed by the folder's cachePath. Creation makes sure the folder
 * exists under the storage path. A folder that exists but is empty is renamed to a timestamped
 * name, which is saved back into the cache info. CheckCachedImages and Destory forward to every
 * stored downloader, and OnDestroy runs Destory after the base teardown.
 */
using System.Collections;
using System.IO;
using System.Collections.Generic;
using System;
using UnityEngine;

namespace ElteZo
{
    /// <summary>
    /// 图片下载服务
    /// </summary>
    public class DownloadService : ServiceBehaviour, IService
    {

        /// <summary>
        /// 获取下载器的字典表
        /// </summary>
        public Dictionary<string, ImageDownloader> GetDownloaderDic()
        {
            return _downloaderDic;
        }

        /// <summary>
        /// The key is cachePath as it was when the entry was made, so a later change to cachePath
        /// makes the next lookup miss and build another downloader.
        /// </summary>
        private Dictionary<string, ImageDownloader> _downloaderDic = new Dictionary<string, ImageDownloader>();

        protected override IEnumerator BindService()
        {
            Services.AddService<DownloadService>(this);
            yield break;
        }

        /// <summary>
        /// 根据缓存信息获取图片下载器
        /// </summary>
        /// <param name="cacheInfo"></param>
        /// <returns></returns>
        public ImageDownloader GetDownloader(DownloadCacheInfo cacheInfo)
        {
            if (cacheInfo != null)
            {
                if (_downloaderDic.ContainsKey(cacheInfo.cachePath))
                {
                    return _downloaderDic[cacheInfo.cachePath];
                }

                string path = FrameApplication.StoragePath + cacheInfo.cachePath + "/";
                // A failed CreateDirectory is only logged; the downloader below is still built on
                // that path.
                if (!Directory.Exists(path))
                {
                    //创建目录
                    try
                    {
                        Directory.CreateDirectory(path);
                    }
                    catch (Exception e)
                    {
                        Diagnostic.Error("创建目录失败：{0}", path);
                        Diagnostic.Error(e);
                    }
                }
                else
                {
                    //如果当前目录没有东西
                    if (Directory.GetFileSystemEntries(path).Length == 0)
                    {
                        // The new folder is defaultPath followed by eight digits of month, day,
                        // hour and minute. Two renames within the same minute therefore target the
                        // same folder, and the second Directory.Move throws, leaving path
                        // unchanged.
                        string mmdd_HHMM = System.DateTime.Now.ToString("MMddHHmm");
                        string otherPath = FrameApplication.StoragePath + cacheInfo.defaultPath + mmdd_HHMM + "/";
                        try
                        {
                            Directory.Move(path, otherPath);
                            path = otherPath;
                            // SavaNewPath also rewrites cacheInfo.cachePath, so the dictionary
                            // entry added below is keyed by the new folder name.
                            DownloadCacheInfo.SavaNewPath(cacheInfo.pathKey, cacheInfo.defaultPath + mmdd_HHMM, cacheInfo);
                        }
                        catch (Exception e)
                        {
                            Diagnostic.Error(e);
                        }
                    }
                }

                ImageDownloader downloader = new ImageDownloader(path, this, cacheInfo.cacheSize);
                _downloaderDic.Add(cacheInfo.cachePath, downloader);
                return downloader;
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// 检查对应目录里面的图片缓存
        /// </summary>
        public void CheckCachedImages()
        {
            foreach (ImageDownloader downloader in _downloaderDic.Values)
            {
                if (downloader != null)
                    downloader.CheckCachedImages();
            }
        }


        public void Destory()
        {
            foreach (ImageDownloader downloader in _downloaderDic.Values)
            {
                if (downloader != null)
                    downloader.Destroy();
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            Destory();
        }
    }
}
