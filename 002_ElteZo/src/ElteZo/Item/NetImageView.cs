/*
 * Shows an image fetched by URL on the child object held in ImageGo, through a downloader that
 * DownloadService returns for a cache info. Load records the URL, cache flag and callback, can
 * hide the image or restore the sprite saved in Awake, and then asks the downloader to load from
 * cache or download, with OnImageDownloaded as the reply. OnImageDownloaded ignores replies for
 * any URL but the latest one requested, builds a sprite from the returned texture, and sets the
 * failure flag. It then fires the callback once and marks the view loaded. OnDestroy unregisters
 * the reply from the downloader picked by the stored cache info and URL.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using ElteZo.Util;

namespace ElteZo.Item
{
    public class NetImageView : YMUIBehaviour
    {
        /// <summary>
        /// Load calls InitObjectProperty while this is still null, before anything else uses it.
        /// </summary>
        [UIObject("image")] 
        public GameObject ImageGo { get; set; }

        private string DownloadUrl { get; set; }
        private bool CacheInMemory { get; set; }

        /// <summary>
        /// False from the start of each Load until OnImageDownloaded handles that load's URL; it
        /// stays false when no downloader is found.
        /// </summary>
        private bool _IsLoaded;
        public bool IsLoaded
        {
            get {
                return _IsLoaded;
            }
        }

        /// <summary>
        /// Set to true when the reply carries no object. Set to false only when an object arrives
        /// and ImageGo exists; otherwise it keeps the value from the previous load.
        /// </summary>
        private bool _loadFailed;
        public bool LoadFailed
        {
            get
            {
                return _loadFailed;
            }
        }
        /// <summary>
        /// Cleared after it is invoked, so each Load fires it at most once; a later Load replaces
        /// it before it fires.
        /// </summary>
        private Action<NetImageView, bool> _onLoadedCallback;

        //cache down load image info
        private DownloadCacheInfo _cacheInfo;
        /// <summary>
        /// The sprite the Image had when SaveDefaultImageSprite last found one; ReSetDefaultImage
        /// puts it back, and null means nothing is restored.
        /// </summary>
        private Sprite defaultImgSprite;
        protected override void Awake()
        {
            base.Awake();
            SaveDefaultImageSprite();
        }

        /// <summary>
        /// Can be called again to capture a new sprite; the old one is kept when ImageGo or its
        /// Image is missing.
        /// </summary>
        public void SaveDefaultImageSprite()
        {
            if (ImageGo != null)
            {
                var image = ImageGo.GetComponent<Image>();
                if (image != null)
                {
                    defaultImgSprite = image.sprite;
                }
            }
        }

        /// <summary>
        /// Does nothing unless both the Image and a saved sprite exist, so the last downloaded
        /// sprite would stay visible.
        /// </summary>
        private void ReSetDefaultImage()
        {
            if (ImageGo != null)
            {
                var image = ImageGo.GetComponent<Image>();
                if (image != null && defaultImgSprite != null)
                {
                    image.sprite = defaultImgSprite;
                }
            }
        }

        /// <summary>
        /// Uses the default cache info from FrameConfig both to pick the downloader and as
        /// _cacheInfo, so OnDestroy reaches the same downloader.
        /// </summary>
        public void Load(string url, bool cacheInMemory, bool needHideImage=false, bool isAgainLoad = false, Action<NetImageView, bool> onLoadedCallback = null, bool needResetDefaultImg = false)
        {
            _IsLoaded = false;
            if (ImageGo == null)
            {
                InitObjectProperty();
            }

            // A hidden image is activated again only when a non-null object arrives, so it stays
            // hidden after a failed load.
            if (ImageGo && needHideImage)
                ImageGo.SetActive(false);

            if (needResetDefaultImg)
            {
                ReSetDefaultImage();
            }

            DownloadUrl = url;
            CacheInMemory = cacheInMemory;
            _onLoadedCallback = onLoadedCallback;
            var service = Services.GetService<DownloadService>().GetDownloader(FrameConfig.Instance.GetDefautCacheInfo());
            _cacheInfo = FrameConfig.Instance.GetDefautCacheInfo();

            // Without a downloader nothing more happens: IsLoaded stays false and the callback
            // never fires.
            if (service != null)
            {
                service.LoadFromCacheOrDownload(DownloadUrl, CacheInMemory, OnImageDownloaded, isAgainLoad);
               
            }
        }

        /// <summary>
        /// Same steps as the other overload, but with the caller's cache info for both the
        /// downloader and OnDestroy.
        /// </summary>
        public void Load(string url, bool cacheInMemory, DownloadCacheInfo cacheInfo, bool needHideImage = false, bool isAgainLoad = false, Action<NetImageView, bool> onLoadedCallback = null, bool needResetDefaultImg = false)
        {
            _IsLoaded = false;
            if (ImageGo == null)
            {
                InitObjectProperty();
            }

            if (ImageGo && needHideImage)
                ImageGo.SetActive(false);

            if (needResetDefaultImg)
            {
                ReSetDefaultImage();
            }

            DownloadUrl = url;
            CacheInMemory = cacheInMemory;
            _onLoadedCallback = onLoadedCallback;
            var service = Services.GetService<DownloadService>().GetDownloader(cacheInfo);
            _cacheInfo = cacheInfo;

            if (service != null)
            {
                service.LoadFromCacheOrDownload(DownloadUrl, CacheInMemory, OnImageDownloaded, isAgainLoad);

            }
        }
        void OnImageDownloaded(string url, UnityEngine.Object obj)
        {
            // Load("a") followed by Load("b") makes DownloadUrl "b", so a late reply for "a"
            // returns here without changing any state.
            if (url != DownloadUrl)
                return;
            if (obj != null && ImageGo!=null)
            {
                ImageGo.SetActive(true);
                var image = ImageGo.GetComponent<Image>();
                if (image != null)
                {
                    var tempTex=obj as Texture2D;
                    // The sprite covers the whole texture with a centred pivot of (0.5, 0.5).
                    image.sprite = Sprite.Create(tempTex, new Rect(0, 0, tempTex.width, tempTex.height), new Vector2(0.5f, 0.5f));
                }
                _loadFailed = false;
            }

            if (obj == null)
            {
                Diagnostic.Log("failed to download net image: " + url);
                _loadFailed = true;
            }

            if (_onLoadedCallback != null)
            {
                if (_loadFailed)
                {
                    _onLoadedCallback(this, false);
                }
                else
                {
                    _onLoadedCallback(this, true);
                }
                _onLoadedCallback = null;
            }

            // Set even when the load failed, so callers must read LoadFailed to tell the two
            // apart.
            _IsLoaded = true;
        }

        protected override void OnDestroy()
        {
            var downloadService = Services.GetService<DownloadService>();
            if (downloadService != null)
            {
                var downloader = downloadService.GetDownloader(_cacheInfo);
                // DownloadUrl is null if Load never ran, and then there is nothing to unregister.
                if (downloader !=null && DownloadUrl != null)
                {
                    downloader.UnLoad(DownloadUrl, OnImageDownloaded);
                }
            }
            
            base.OnDestroy();
        }
    }
}
