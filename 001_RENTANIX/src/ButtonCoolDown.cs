/*
 * Throttles a Button by swapping its onClick event on pointer-up rather than disabling the button.
 * The first release outside a cooldown puts back the onClick captured by Init and starts a
 * cdTime-second timer. Releases during the timer install _commonOnClick instead, so those clicks
 * reach none of the captured listeners. ResetCD ends the cooldown and restores the captured event;
 * it runs from Invoke, from a zero cdTime or from OnDisable.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace RENTANIX
{

    [RequireComponent(typeof(Button))]
    public class ButtonCoolDown : MonoBehaviour, IPointerUpHandler
    {
        [SerializeField]
        private float _cdTime = 1f;//CD冷却时间

        private bool _isCDTime;
        private Button _btn;//used to get and set the onClick event.
        private Button.ButtonClickedEvent _onClick;
        /// <summary>
        /// Each ButtonCoolDown has its own instance, so listeners reaching it through the base
        /// type stay with this button only.
        /// </summary>
        private Button.ButtonClickedEvent _commonOnClick = new ButtonEvent();
        protected void Start()
        {
        }

        /// <summary>
        /// CD时
        /// </summary>
        public float cdTime
        {
            get
            {
                return this._cdTime;
            }
            set
            {
                if (this._cdTime == value) { return; }
                this._cdTime = value;
                if (this._cdTime == 0f) { this.ResetCD(); }
            }
        }
        public class ButtonEvent : Button.ButtonClickedEvent
        {
            new public void AddListener(UnityAction call)
            {
                Debug.LogWarning("不应该在按钮冷确时间内向按钮添加事件");
            }
        }
        public void ResetCD()
        {
            this._isCDTime = false;
            if (_btn != null && _btn.onClick != _onClick)
            {
                _btn.onClick = _onClick;
            }
        }

        public void OnPointerUp(PointerEventData eventDatas)
        {
            if (this._cdTime <= 0f) { return; }
            if (_btn == null)
            {
                // Init runs lazily here, so the captured onClick is whatever event the Button
                // holds at the first release.
                Init();
            }
            if (_isCDTime)
            {
                if (this._btn.onClick != _commonOnClick)
                {
                    this._btn.onClick = _commonOnClick;
                }
            }
            else
            {
                if (this._btn.onClick != _onClick)
                {
                    this._btn.onClick = _onClick;
                }
                this._isCDTime = true;
                if (!IsInvoking("ResetCD"))
                {
                    // Example with cdTime 1: a release at 0 s passes through and schedules ResetCD
                    // at 1 s, and a release at 0.5 s is swallowed.
                    Invoke("ResetCD", _cdTime);
                }
            }
        }

        protected void OnDisable()
        {
            if (IsInvoking("ResetCD"))
            {
                // Cancelling first stops a pending ResetCD from firing later, and ResetCD then
                // leaves the button with its captured event.
                CancelInvoke("ResetCD");
            }
            this.ResetCD();
        }

        void Init()
        {
            _btn = GetComponent<Button>();
            _onClick = _btn.onClick;
        }
    }
}
