/*
 * Fits a RectTransform to its parent's rect, or to a fixed size, using a recorded design size.
 * That size goes through ScaleSizeUtil.Size with the chosen scale type and optional min/max
 * limits, and the result is applied either as sizeDelta or as localScale over the design size. The
 * design width and height are captured from the current rect by RecordWidthHeight, which runs on
 * its own the first time UpdateView sees either dimension at 0. Start, the property setters and
 * parent changes call InvalidView, and in the editor Update watches the parent's size to trigger
 * it. The layout itself happens in the overridden UpdateView.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RENTANIX
{
    /// <summary>
    /// 比例扩大Size缩放比到父节点尺寸（建议直接使用ScaleSize代码调用来实现即可）
    /// </summary>
    [ExecuteInEditMode]
    public class ScaleSizeComponent : GBehaviour
    {
        /// <summary>
        /// Recorded design size; 0 in either dimension means it has not been recorded yet.
        /// </summary>
        [SerializeField]
        float _width;
        [SerializeField]
        float _height;

        [SerializeField]
        bool _sizeByParent = true;
        [SerializeField]
        [ShowIf("_sizeByParent", false)]
        Vector2 _sizeByRect;

        /// <summary>
        /// 使用的比例类型
        /// </summary>
        [SerializeField]
        ScaleSizeType _scaleType;

        [SerializeField]
        bool _isMinsize;
        [SerializeField]
        [ShowIf("_isMinsize")]
        Vector2 _minSize;

        [SerializeField]
        bool _isMaxsize;
        [SerializeField]
        [ShowIf("_isMaxsize")]
        Vector2 _maxSize;

        [SerializeField]
        bool _useScale; //是否通过缩放，如果不用缩放则修改尺寸为适配尺寸

        [SerializeField]
        bool _isAdjustPosition; //是否自动修改位置

        RectTransform _rectTransform;

        /// <summary>
        /// Width-to-height ratio from the last RecordWidthHeight; a 200x100 rect gives 2.
        /// </summary>
        float _scale = -1; //比例缓存

        protected override void Awake()
        {
            base.Awake();
            // Stays null when the object has no RectTransform.
            _rectTransform = transform as RectTransform;
        }

        protected override void Start()
        {
            base.Start();
            // The first layout is deferred through DelayCall rather than run inside Start.
            DelayCall.CallLate(InvalidView);
        }

        protected override void OnDestroy()
        {
            // A deferred InvalidView still pending for this component is cancelled before it is
            // destroyed.
            DelayCall.CancelCallLate(InvalidView);
            base.OnDestroy();
        }

        /// <summary>
        /// 使用父亲层的尺寸,则显示尺寸无效
        /// </summary>
        public bool sizeByParent { get { return _sizeByParent; } set { if (_sizeByParent != value) { _sizeByParent = value; InvalidView(); } } }
        /// <summary>
        /// 如果sizeByParent不启用则作用于自定义尺寸大小
        /// </summary>
        public Vector2 sizeByRect { get { return _sizeByRect; } set { if (_sizeByRect != value) { _sizeByRect = value; if (!_sizeByParent) InvalidView(); } } }

        public ScaleSizeType scaleType
        { get { return _scaleType; } set { if (_scaleType != value) { _scaleType = value; InvalidView(); } } }
        /// <summary>
        /// The flag is set when the size is nonzero. UpdateView uses zero when the flag is cleared, so a
        /// zero size and a cleared flag give the same result.
        /// </summary>
        public Vector2 minSize { get { return _minSize; } set { if (_minSize != value) { _minSize = value; _isMinsize = _minSize != Vector2.zero; InvalidView(); } } }
        public Vector2 maxSize { get { return _maxSize; } set { if (_maxSize != value) { _maxSize = value; _isMaxsize = _maxSize != Vector2.zero; InvalidView(); } } }
        public bool useScale { get { return _useScale; } set { if (_useScale != value) { _useScale = value; InvalidView(); } } }
        public bool isAdjustPosition { get { return _isAdjustPosition; } set { if (_isAdjustPosition != value) { _isAdjustPosition = value; InvalidView(); } } }

        [Button]
        public void RecordWidthHeight()
        {
            // Captures the rect's current size; once sizeDelta has been changed by UpdateView,
            // calling this again records the fitted size as the new design size.
            _width = _rectTransform.rect.width;
            _height = _rectTransform.rect.height;
            _scale = _width / _height;
        }

        protected override void UpdateView()
        {
            // This runs before the None check, so even a component with scale type None records
            // its size.
            if (_width == 0 || _height == 0)
            {
                RecordWidthHeight();
            }
            if (_scaleType == ScaleSizeType.None)
            { return; }

            // A parent without a RectTransform leaves the object untouched.
            RectTransform parent = this.transform.parent as RectTransform;
            if (parent == null)
            { return; }

            Vector2 funSize = _sizeByRect;
            //如果为空则获取父节点的大小
            if (_sizeByParent)
            {
                funSize = parent.rect.size;
            }

            Vector2 initSize = new Vector2(_width, _height);
            Vector2 minSize = _minSize;
            Vector2 maxSize = _maxSize;
            // A disabled limit is passed to ScaleSizeUtil.Size as zero, whatever value is stored
            // in the field.
            if (!_isMinsize)
            {
                minSize = Vector2.zero;
            }
            if (!_isMaxsize)
            {
                maxSize = Vector2.zero;
            }
            initSize =  ScaleSizeUtil.Size(initSize, funSize, minSize, maxSize, scaleType);

            //let the size be integer number, so that we can avoid issues with odd sizes
            initSize.x = Mathf.CeilToInt(initSize.x);
            initSize.y = Mathf.CeilToInt(initSize.y);

            // With _useScale, the rect keeps the design size and scale makes up the difference.
            // Example: a 200x100 design fitted to 400x300 gives localScale (2, 3, 1).
            if (_useScale)
            {
                _rectTransform.sizeDelta = new Vector2(_width, _height);
                _rectTransform.localScale = new Vector3(initSize.x / _width, initSize.y / _height, 1);
            }
            else
            {
                _rectTransform.sizeDelta = initSize;
                _rectTransform.localScale = Vector3.one;
            }
            //按适配比例定位
            if (_sizeByParent && _isAdjustPosition)
            {
                // Places the fitted rect centered in the parent's rect whatever either pivot is.
                // Example: child pivot (0,0) fitted to 400x300 gives (-200, -150). Parent pivot
                // (0.5,0.5) gives an offset of 0. The child then spans -200..200 and -150..150,
                // centered on the parent.
                float x = _rectTransform.pivot.x * initSize.x - initSize.x / 2;
                float y = _rectTransform.pivot.y * initSize.y - initSize.y / 2;
                float xParent = parent.pivot.x * parent.rect.width - parent.rect.width / 2;
                float yParent = parent.pivot.y * parent.rect.height - parent.rect.height / 2;
                x = x - xParent;
                y = y - yParent;
                _rectTransform.localPosition = new Vector3(x, y, 0);
            }
            // Disabling and re-enabling the Graphic runs its disable and enable handling within
            // the same call, so it ends up enabled after the resize.
            var graphic = GetComponent<Graphic>();
            if(graphic != null)
            {
                graphic.enabled = false;
                graphic.enabled = true;
            }
        }

        //修改父节点的时候，重新获取大小
        [ExecuteInEditMode]
        protected virtual void OnTransformParentChanged()
        {
            InvalidView();
        }

        [Button("Refresh")]
        protected void Update()
        {
            // Application.isEditor is true in the editor both in and out of play mode and false in
            // builds, so builds never poll the parent's size.
            if (Application.isEditor)
            {
                RectTransform parent = this.transform.parent as RectTransform;
                if (parent != null)
                {
                    var curSize = parent.rect.size;
                    if (_parentSize != curSize)
                    {
                        _parentSize = curSize;
                        DelayCall.CallLate(InvalidView);
                    }
                }
            }
        }
        /// <summary>
        /// The last parent size Update saw; it starts at zero, so the first editor Update with a
        /// non-zero parent triggers a layout.
        /// </summary>
        Vector2 _parentSize;
    }
}
