/*
 * Serves images by url from three places in turn: a texture dictionary in memory, a file in the
 * cache folder named by the MD5 of the url, and a WWW download run as a coroutine on the owner.
 * Callbacks for a url that is already downloading are chained in _waiting, so one download serves
 * them all. CheckCachedImages trims the folder by file age.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;

namespace ElteZo
{
    /// <summary>
    /// 图片下载器: downloads images into one cache folder (one file per url) and keeps them in
    /// memory when asked; at most cacheSize files stay in the folder.
    /// </summary>
    public class ImageDownloader
    {
        private string _cachePath;
        private MonoBehaviour _owner;
        private int _cacheSize;

        private Dictionary<string, Texture2D> _memoryCache = new Dictionary<string, Texture2D>();
        // Callbacks waiting for a download that is running, by url.
        private Dictionary<string, Action<string, UnityEngine.Object>> _waiting = new Dictionary<string, Action<string, UnityEngine.Object>>();

        public ImageDownloader(string cachePath, MonoBehaviour owner, int cacheSize)
        {
            _cachePath = cachePath;
            _owner = owner;
            _cacheSize = cacheSize;
        }

        /// <summary>
        /// 检查缓存: deletes the oldest files until no more than cacheSize are left.
        /// </summary>
        public void CheckCachedImages()
        {
            if (!Directory.Exists(_cachePath))
            {
                return;
            }
            // Files are sorted newest first by write time, so indexes from _cacheSize up are the
            // oldest: with a size of 100 and 130 files, the 30 oldest are deleted. Each failed
            // delete is logged, and the rest are still tried.
            var files = new DirectoryInfo(_cachePath).GetFiles().OrderByDescending(f => f.LastWriteTime).ToList();
            for (int i = _cacheSize; i < files.Count; i++)
            {
                try
                {
                    files[i].Delete();
                }
                catch (Exception e)
                {
                    Diagnostic.Error(e);
                }
            }
        }

        /// <summary>
        /// Calls callback with the image from memory, from the cache folder or, when neither has it
        /// (or isAgainLoad is set), downloaded; with null when the download fails.
        /// </summary>
        public void LoadFromCacheOrDownload(string url, bool cacheInMemory, Action<string, UnityEngine.Object> callback, bool isAgainLoad = false)
        {
            Texture2D tex;
            // The null check also skips a texture that has been destroyed, since Unity's equality
            // treats a destroyed object as null.
            if (!isAgainLoad && _memoryCache.TryGetValue(url, out tex) && tex != null)
            {
                callback(url, tex);
                return;
            }
            string file = GetCacheFile(url);
            if (!isAgainLoad && File.Exists(file))
            {
                // The 2 by 2 size is replaced by the decoded image. A file that fails to decode
                // falls through to a new download.
                tex = new Texture2D(2, 2);
                if (tex.LoadImage(File.ReadAllBytes(file)))
                {
                    if (cacheInMemory)
                    {
                        _memoryCache[url] = tex;
                    }
                    callback(url, tex);
                    return;
                }
            }
            // A request for a url that is already downloading adds its callback to the chain and
            // starts no second download, even with isAgainLoad set.
            if (_waiting.ContainsKey(url))
            {
                _waiting[url] += callback;
                return;
            }
            _waiting[url] = callback;
            _owner.StartCoroutine(Download(url, file, cacheInMemory));
        }

        private IEnumerator Download(string url, string file, bool cacheInMemory)
        {
            WWW www = new WWW(url);
            yield return www;
            Texture2D tex = null;
            if (string.IsNullOrEmpty(www.error))
            {
                tex = new Texture2D(2, 2);
                // Only bytes that decode are written to the cache file. A failed write is logged,
                // and the texture is still handed out.
                if (tex.LoadImage(www.bytes))
                {
                    try
                    {
                        File.WriteAllBytes(file, www.bytes);
                    }
                    catch (Exception e)
                    {
                        Diagnostic.Error(e);
                    }
                    if (cacheInMemory)
                    {
                        _memoryCache[url] = tex;
                    }
                }
                else
                {
                    tex = null;
                }
            }
            else
            {
                Diagnostic.Error("download image failed: " + url + " " + www.error);
            }
            www.Dispose();
            Action<string, UnityEngine.Object> callback;
            // UnLoad can leave a null delegate under the url, and Destroy can remove the entry, so
            // in either case nobody is called.
            if (_waiting.TryGetValue(url, out callback))
            {
                _waiting.Remove(url);
                if (callback != null)
                {
                    callback(url, tex);
                }
            }
        }

        /// <summary>
        /// The callback is no longer called for url.
        /// </summary>
        public void UnLoad(string url, Action<string, UnityEngine.Object> callback)
        {
            if (_waiting.ContainsKey(url))
            {
                // Removing the last callback leaves the key holding null, so a later request for
                // the url still joins this download.
                _waiting[url] -= callback;
            }
        }

        public void Destroy()
        {
            _waiting.Clear();
            foreach (var tex in _memoryCache.Values)
            {
                if (tex != null)
                {
                    // Textures already handed to callers from the memory cache are destroyed as
                    // well.
                    UnityEngine.Object.Destroy(tex);
                }
            }
            _memoryCache.Clear();
        }

        private string GetCacheFile(string url)
        {
            using (var md5 = System.Security.Cryptography.MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(url));
                // The hash becomes 32 hex digits with the dashes removed and no extension, so the
                // same url always maps to the same file.
                return Path.Combine(_cachePath, BitConverter.ToString(hash).Replace("-", ""));
            }
        }
    }
}
