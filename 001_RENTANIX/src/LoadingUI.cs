/*
 * Shows loading progress as loaded and total numbers, a formatted info line, a percentage label
 * and a bar. Callers set loaded and total, or call SetProgress; each setter calls InvalidView, and
 * UpdateView then writes the labels and the info template and passes the ratio on to
 * _UpdateProgress. The displayed fraction _currentProgress can lag behind the target _progress. A
 * decrease is applied at once, while an increase either jumps or, when isSmooth is on, is advanced
 * frame by frame in Update. Init registers Clear on ShowHideTool.onHideComplete, and Clear resets
 * all four progress fields so a reused instance starts from zero.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

//目的是,加载大批量资源的时候,给一些进度显示来掩盖读条感
namespace RENTANIX
{
    //加载进度UI显示
    public class LoadingUI : GBehaviour
    {
        [SerializeField]
        protected Text loadedText;
        [SerializeField]
        protected Text totalText;
        [SerializeField]
        protected Text progressText;
        [SerializeField]
        protected Text infoText;
        /// <summary>
        /// May carry a Slider, a ProgressBar or neither; UpdateBar uses the first one found in that
        /// order and otherwise scales this object's x axis.
        /// </summary>
        [SerializeField]
        protected GameObject bar;

        [SerializeField]
        protected bool isSmooth = true;
        /// <summary>
        /// Measured in progress units per second in Update: with 1, a bar moving from 0 to 0.5
        /// takes half a second.
        /// </summary>
        [SerializeField]
        protected float smoothSpeed = 1;

        /// <summary>
        /// 当前值
        /// </summary>
        private float _loaded = 0;
        public float loaded
        {
            get
            {
                return _loaded;
            }
            set
            {
                _loaded = value;
                InvalidView();
            }
        }

        /// <summary>
        /// 总量
        /// </summary>
        private float _total = 1;
        public float total
        {
            get
            {
                return _total;
            }
            set
            {
                _total = value;
                InvalidView();
            }
        }

        /// <summary>
        /// 进度 取值，如果total 为0，则返回0，否则返回 loaded / total，
        /// </summary>
        public float progress
        {
            get
            {
                // Guards the division, so a total of 0 shows an empty bar instead of infinity or
                // NaN. Example: loaded 40 and total 80 give 0.5.
                if (_total != 0)
                    return _loaded / _total;

                return 0;
            }
        }

        /// <summary>
        /// 详情 {0} 进度 例如80% {1}  当前值  {2} 总量
        /// 例子: 加载中...{0}%    {1}/{2}
        /// </summary>
        private string _info = "";
        public string info
        {
            get
            {
                return _info;
            }
            set
            {
                _info = value;
                InvalidView();
            }
        }
        /// <summary>
        /// 设置进度
        /// </summary>
        /// <param name="loaded"></param>
        /// <param name="total"></param>
        public virtual void SetProgress(float loaded, float total)
        {
            this.loaded = loaded;
            this.total = total;
        }
        public virtual void SetProgress(float loaded)
        {
            this.loaded = loaded;
        }



        /// <summary>
        /// 初始化， 如果子类需要重写，请先调用父类初始化
        /// </summary>
        protected override void Init()
        {
            base.Init();
            if (infoText != null)
            {
                // The info label's design-time text seeds the info format, so a template typed
                // in the editor survives until info is set.
                _info = infoText.text;
            }
            //如果直接关闭，那么有些项目动画还没执行完,
            //所以通过Clear()事件 在监听事件之后注册，然后执行完，会执行到Clear()
            //现在返回关闭，先执行装饰器一些操作，然后又会执行Clear（）
            ShowHideTool.onHideComplete(gameObject).AddListener(Clear);
            // The bar's components are looked up once here, so UpdateBar does not search for them
            // on every frame.
            if (bar != null)
            {
                _transformBar = bar.transform;
                _progressBar = bar.GetComponent<ProgressBar>();
                _sliderBar = bar.GetComponent<Slider>();
            }
        }

        private Transform _transformBar;
        private ProgressBar _progressBar;
        private Slider _sliderBar;

        /// <summary>
        /// 复位
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            // Fields are written directly rather than through the setters, so resetting does not
            // call InvalidView; total goes back to its default of 1.
            _progress = 0;
            _currentProgress = 0;
            _total = 1;
            _loaded = 0;
        }

        /// <summary>
        /// 更新界面显示
        /// </summary>
        protected override void UpdateView()
        {
            base.UpdateView();
            if (loadedText)
                loadedText.text = loaded.ToString();

            if (totalText)
                totalText.text = total.ToString();

            _progress = progress;
            if (infoText) {
                if (_info != null)
                {
                    // The percentage is truncated, not rounded, so 0.999 shows 99. With the sample
                    // template, loaded 40 and total 80, {0} becomes 50, {1} becomes 40 and {2}
                    // becomes 80.
                    infoText.text = string.Format(_info, (int)(_progress * 100), loaded, total);
                }
                else {
                    infoText.text = "";
                }
            }
            _UpdateProgress();
        }
        /// <summary>
        /// 更新加载条
        /// </summary>
        /// <param name="value"></param>
        protected virtual void UpdateBar(float value)
        {
            if (bar != null)
            {
                // A Slider wins over a ProgressBar when both are present. With neither, the bar
                // object's x scale is the fraction, so 0.5 shows it at half width.
                if (_sliderBar != null)
                {
                    _sliderBar.value = value;
                }
                else if (_progressBar != null)
                {
                    _progressBar.value = value;
                }
                else {
                    _transformBar.localScale = new Vector3(value, 1, 1);
                }
            }
        }
        /// <summary>
        /// 更新加载文本
        /// </summary>
        /// <param name="value"></param>
        protected virtual void UpdateText(float value)
        {
            if (progressText)
                progressText.text = ((int)(value * 100)).ToString() + "%";
        }


        private float _currentProgress = 0;
        private float _progress = 0;

        protected void _UpdateProgress()
        {
            // Without smoothing, an increase is shown immediately.
            if (!isSmooth && _currentProgress < _progress)
            {
                _currentProgress = _progress;
            }
            // A drop, for example after Clear or a lower loaded value, snaps down in both modes,
            // because Update only moves the display upward.
            if (_progress < _currentProgress)
            {
                _currentProgress = _progress;
            }
            UpdateBar(_currentProgress);
            UpdateText(_currentProgress);
        }

        //平滑显示进度过程
        protected virtual void Update()
        {
            // MoveTowards never overshoots, so this stops once the display reaches the target;
            // each step redraws both the bar and the text.
            if (isSmooth && _currentProgress < _progress)
            {
                _currentProgress = Mathf.MoveTowards(_currentProgress, _progress, smoothSpeed * Time.deltaTime);
                UpdateBar(_currentProgress);
                UpdateText(_currentProgress);

            }
        }
    }
}
