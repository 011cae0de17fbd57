/*
 * Shows a sprite on the attached Image, loaded asynchronously from a path through ResourceManager.
 * Setting path stops the previous request, shows the default sprite in the meantime and starts a
 * new load. OnReLoad applies the result, can resize the rect and set its pivot, and raises
 * onLoaded. OnDestroy stops a pending request for the current path.
 */
using UnityEngine.Events;

namespace RENTANIX
{
    using UnityEngine;
    using UnityEngine.UI;


    [RequireComponent(typeof(Image))]
    public class Image2D : GBehaviour {
        [SerializeField]
        private string _path;
        [SerializeField]
        private Sprite _defaultImage;
        [SerializeField]
        private float preferredSize = 75f;
        [SerializeField]
        private float designWidth = 120f;

        private Image _image;
        public bool SetNativeSize = false;
        public bool AdjustSize = false;
        public bool SetPivot = false;
        public UEvent<object> onLoaded = new UEvent<object>();


        public Sprite defaultImage {
            get
            {
                return _defaultImage;
            }
            set
            {
                _defaultImage = value;
            }
        }

        public Image image
        {
            get
            {
                if (_image == null)
                {
                    _image = GetComponent<Image>();
                }
                return _image;
            }
        }

        protected override void Init()
        {
            base.Init();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            if (!string.IsNullOrEmpty(_path) && MonoSingleton<ResourceManager>.Instance != null)
            {
                MonoSingleton<ResourceManager>.Instance.StopLoad(_path, OnReLoad, null);
            }
        }

        public string path
        {
            get
            {
                return this._path;
            }
            set
            {
                if (_path == value) return;
                // StopLoad gets the same path and OnReLoad callback that LoadAsync was given
                // below.
                if (!string.IsNullOrEmpty(_path))
                {
                    MonoSingleton<ResourceManager>.Instance.StopLoad(_path, OnReLoad, null);
                }
                this._path = value;

                if (image != null)
                {
                    image.sprite = _defaultImage;
                    // The default sprite shows until the load finishes. With no default, the Image
                    // is disabled instead of showing an empty Image.
                    image.enabled = _defaultImage != null;
                }

                if (!string.IsNullOrEmpty(_path))
                {
                    MonoSingleton<ResourceManager>.Instance.LoadAsync(this._path, OnReLoad, null, typeof(Sprite), true);
                }
            }
        }

        private void OnReLoad(string path, object asset, bool isError)
        {
            if (image != null)
            {
                // Re-enabled on any result. A failed or non-sprite load falls back to
                // _defaultImage, and onLoaded still receives the asset.
                image.enabled = true;
                if (asset is Sprite)
                {
                    image.sprite = asset as Sprite;
                    if (this.SetNativeSize) {
                        image.SetNativeSize ();
                    }
                    if (this.AdjustSize)
                    {
                        var r = image.sprite.rect;

                        var size = image.rectTransform.sizeDelta;
                        size.x = r.width;
                        size.y = r.height;

                        // Fits the sprite's pixel size using preferredSize (75 by default) and
                        // designWidth (120 by default). When wider than designWidth, the shorter
                        // side becomes preferredSize and the other keeps the aspect ratio: 200x100
                        // gives 150x75. Otherwise the shorter side is scaled by
                        // preferredSize/designWidth: 60x90 gives 37.5x56.25, and 100x50 gives
                        // 62.5x31.25.
                        if (size.x > designWidth) {
                            if (size.x < size.y) {
                                size.x = preferredSize;
                                size.y = r.height / r.width  * preferredSize;
                            }
                            else
                            {
                                size.y = preferredSize;
                                size.x = r.width / r.height * preferredSize;
                            }
                        }else if  (size.x < size.y) {
                            size.x = preferredSize * size.x / designWidth;
                            size.y = r.height / r.width * size.x;
                        }
                        else
                        {
                            size.y = preferredSize * size.y / designWidth;
                            size.x = r.width / r.height * size.y;
                        }

                        //选出Size
                        image.rectTransform.sizeDelta = size;

                        // The sprite's pivot in pixels is divided by the rect size to get a 0–1
                        // value, then multiplied by pixelsPerUnit before being applied.
                        var pivot = image.sprite.pivot;
                        pivot.x = pivot.x / r.width;
                        pivot.y = pivot.y / r.height;

                        pivot = pivot * image.pixelsPerUnit;

                        image.rectTransform.pivot = pivot;
                    }
                    // Without AdjustSize, the pivot is the sprite pivot in pixels divided by the
                    // current sizeDelta times pixelsPerUnit.
                    if(!AdjustSize && SetPivot)
                    {
                        var r = image.sprite.pivot;

                        var size = image.rectTransform.sizeDelta;

                        size = size * image.pixelsPerUnit;

                        image.rectTransform.pivot = new Vector2(r.x / size.x, r.y / size.y);
                    }



                }
                else {
                    image.sprite = _defaultImage;
                }
                onLoaded.Invoke(asset);
            }
        }
    }
}
