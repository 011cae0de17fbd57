/*
 * A progress bar holding a 0–1 value together with a progress and total pair that stay consistent.
 * Setting value recomputes progress, and SetProgress recomputes value. Each real change invokes
 * onChanged and then InvalidView. UpdateView draws the fraction either by scaling this object or
 * by resizing and left-aligning a separate bar RectTransform.
 */
using UnityEngine;

namespace RENTANIX
{
    /// <summary>
    /// 进度条的情况
    /// </summary>
    public class ProgressBar : GBehaviour
    {

        [SerializeField]
        private RectTransform _bar;

        private float _value;

        private float _progress;
        private float _total = 1;

        public UEvent onChanged = new UEvent();

        public float value
        {
            get
            {
                return _value;
            }
            set
            {
                if (_value != value) {
                    _value = value;
                    // Clamped to [0,1] and then mapped onto total: with total 50, a value of 0.4
                    // gives progress 20.
                    if (_value < 0)
                    {
                        _value = 0;
                    }
                    else if (_value > 1)
                    {

                        _value = 1;
                    }
                    _progress = _value * _total;
                    onChanged.Invoke();
                    InvalidView();

                    

                }
                
            }

        }

        public float progress
        {
            get
            {
                return _progress;
            }
            set
            {
                if (_progress != value) {

                    SetProgress(value, _total);
                   
                }
                
            }

        }
        public float total
        {
            get {
                return _total;
            }
            set {
                if (_total != value) {
                    // Non-positive totals are never stored, and SetProgress ignores them too, so
                    // the division there never uses zero.
                    if (_total > 0)
                    {
                        SetProgress(_progress, value);
                    }
                }
            }
        }

       public void SetProgress(float progress,float total)
        {
            var isChanged = false;
            // Only a positive new total is taken. A change in total alone still recomputes value
            // from the same progress.
            if (_total != total) { 
            if (total > 0)
            {
                _total = total;
                    isChanged = true;
            }
            }
            if (_progress != progress || isChanged)        {

                _progress = progress;
                
                // Progress is clamped to [0, total]: SetProgress(30, 20) stores 20 and a value of
                // 1.
                if(_progress<0)
                {
                    _progress = 0;

                }
                else if(_progress>_total)
                {
                    _progress = _total;
                }
                isChanged = true;
            }

            if (isChanged)
            {
                _value = _progress / _total;

                onChanged.Invoke();
                InvalidView();
            }
        }
        public void SetProgress(float progress)
        {
            SetProgress(progress, _total);
        }

        //变动始终保持 由 进度条 控制
        

        private RectTransform _transform;
        protected override void Init()
        {
            base.Init();
            _transform = transform as RectTransform;
            if (_bar == null)
            {
                _bar = _transform;
            }
        }


        protected override void UpdateView()
        {
            base.UpdateView();
            // Without an assigned bar, Init uses this transform, which is then scaled on x.
            if (_bar == transform)
            {
                _bar.localScale = new Vector2(_value, _bar.localScale.y);
            }
            else
            {
                // A separate bar gets width frame width × value, with its left edge placed on the
                // frame's left edge. Example: frame xMin -100, value 0.25 and a centred bar pivot
                // give width 50, bar xMin -25 and x -75.
                var width = _transform.rect.width * value;
                _bar.sizeDelta = new Vector2(width, _bar.sizeDelta.y);
                float x = _transform.rect.xMin -_bar.rect.xMin;
                _bar.localPosition = new Vector3(x, _bar.localPosition.y);
            }
        }
    }
}
