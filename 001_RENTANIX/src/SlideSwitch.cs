/*
 * Drives a two-state slide switch from the Toggle on this object. The knob moves to one end of
 * this rect, and two optional rects are resized so that their lengths split the switch at the
 * knob's position. Awake subscribes to the toggle and applies the current state instantly; later
 * toggle changes animate over _slideTime with DOTween. _isReverse swaps which end counts as on,
 * and _direction picks the horizontal or vertical axis.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace RENTANIX
{
    //开关
    [RequireComponent(typeof(CanvasRenderer))]
    [RequireComponent(typeof(Toggle))]
    public class SlideSwitch : MonoBehaviour
	{
		public enum Direction
		{
			vertical,
			horizontal,
		}
		[SerializeField] Direction _direction = Direction.horizontal;
		[SerializeField] float _slideTime = 0.3f;
		[SerializeField] RectTransform _offTransform;
		[SerializeField] RectTransform _onTransform;
        [SerializeField] RectTransform _slider;
        [SerializeField] bool _isReverse;
        private Toggle _toggle;
 
        /// <summary>
        /// Running size tweens, kept so that a new change can kill them first; OnComplete clears
        /// them.
        /// </summary>
        private Tween _onTween;
        private Tween _offTween;
 
        public bool isOn
        {
            get { return _toggle.isOn; }
            set { _toggle.isOn = value; }
        }
        private void Awake()
        {
            _toggle = RENTANIXTool.GetComponent<Toggle>(gameObject);
            _toggle.onValueChanged.AddListener(OnValueChanged);
            // Applies the starting state without animation so the layout matches the toggle from
            // the start.
            OnValueChanged(_toggle.isOn, false);
		}

		/// <summary>
		/// Listener for toggle changes, which are always animated.
		/// </summary>
		private void OnValueChanged(bool value)
		{
			OnValueChanged(value,true);
		}

		private void OnValueChanged(bool value , bool isEffect)
		{
            var rect = transform as RectTransform;
            // The visual side; _isReverse may flip it relative to the toggle value.
            var isOn = value;
            float _x = 0;
            float _y = 0;
            if (_isReverse)
            {
                isOn = !isOn;
            }
            // Starts at half the switch size toward the active side, e.g. width 100 gives _x 50
            // when on and -50 when off.
            if (_direction == Direction.horizontal)
            {
                if (isOn)
                {
                    _x = rect.rect.width / 2;
                }
                else
                {
                    _x = -rect.rect.width / 2;
                }
            }
            else
            {
                if (isOn)
                {
                    _y = rect.rect.height / 2;
                }
                else
                {
                    _y = -rect.rect.height / 2;
                }
            }
            if (_slider != null)
            {
                if (_direction == Direction.horizontal)
                {
                    _y = _slider.transform.localPosition.y;
                    // Pulls the knob inward by half its own size so it stays inside: width 100 and
                    // knob width 40 give 50 - 20 = 30. The cross-axis coordinate keeps its current
                    // value.
                    _x += (_x > 0 ? -1 : 1) * _slider.rect.width / 2;
                }
                else
                {
                    _x = _slider.transform.localPosition.x;
                    _y += (_y > 0 ? -1 : 1) * _slider.rect.height / 2;
                }
                if (isEffect)
                {
                    _slider.transform.DOLocalMove(new Vector3(_x, _y, 0), _slideTime);
                }
                else
                {
                    _slider.transform.localPosition = new Vector3(_x, _y, 0);
                }
            }
            if (_onTransform != null)
            {
                Vector2 vt2;
                if (_direction == Direction.horizontal)
                {
                    // The on length is half the switch plus the knob offset: sizeDelta.x 100 and
                    // _x 30 give 80, and the off rect gets 100/2 - 30 = 20, so the two add up to
                    // the switch length.
                    vt2 = new Vector2((rect.sizeDelta.x / 2) + _x, _onTransform.sizeDelta.y);
                }
                else
                {
                    vt2 = new Vector2(_onTransform.sizeDelta.x, (rect.sizeDelta.y / 2) + _y);
                }

                if (isEffect)
                {
                    // The rect stays active while it animates so a shrinking part remains visible;
                    // OnComplete then sets it to match the state.
                    _onTransform.gameObject.SetActive(true);
                    if(_onTween != null)
                    {
                        // Kills any earlier size tween so two tweens never write sizeDelta at
                        // once.
                        _onTween.Kill();
                    }
                    _onTween = DOTween.To(
                        () => { return _onTransform.sizeDelta; },
                        (x) => _onTransform.sizeDelta = x,
                        vt2,
                        _slideTime
                        ).OnComplete(()=>{
                            _onTween = null;
                            _onTransform.gameObject.SetActive(isOn);
                        });
                }
                else
                {
                    _onTransform.sizeDelta = vt2;
                    _onTransform.gameObject.SetActive(isOn);
                }
            }
            if (_offTransform != null)
            {
                Vector2 vt2;
                if (_direction == Direction.horizontal)
                {
                    vt2 = new Vector2((rect.sizeDelta.x / 2) - _x, _offTransform.sizeDelta.y);
                }
                else
                {
                    vt2 = new Vector2(_offTransform.sizeDelta.x, (rect.sizeDelta.y / 2) - _y);
                }
                if (isEffect)
                {
                    _offTransform.gameObject.SetActive(true);
                    if(_offTween != null)
                    {
                        _offTween.Kill();
                    }
                    _offTween = DOTween.To(
                        () => { return _offTransform.sizeDelta; },
                        (x) => _offTransform.sizeDelta = x,
                        vt2,
                        _slideTime
                        ).OnComplete(()=>{
                            _offTween = null;
                            _offTransform.gameObject.SetActive(!isOn);
                        });
                }
                else
                {
                    _offTransform.sizeDelta = vt2;
                    _offTransform.gameObject.SetActive(!isOn);
                }
            }
		}
	}
}
