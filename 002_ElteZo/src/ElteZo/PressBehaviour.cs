/*
 * Detects a held press on a UI object that also meets a touch-pressure threshold, and reports
 * changes through one callback. Pointer down starts the time condition. Update polls both
 * conditions only while the pointer is pressed, and calls back with the new value whenever the
 * combined result flips. Pointer up resets the timer and reports false if the press had been
 * ready. Init must run first to set the callback and both thresholds.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

namespace ElteZo
{
    public class PressBehaviour : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
    {
        private readonly PressPowerCondition _pressPowerCondition = new PressPowerCondition();
        private readonly PressTimeCondition _pressTimeCondition = new PressTimeCondition();
        private Action<GameObject, bool> _callBack;
        private bool _isInPress;

        private bool _isPressConditionReady;
        public bool isPressConditionReady => _isPressConditionReady;

        public static bool CheckIsTouchPressureSupported() { return Input.touchPressureSupported; }

        public static PressBehaviour Get(GameObject go)
        {
            var pb = go.GetComponent<PressBehaviour>();
            if (pb == null) pb = go.AddComponent<PressBehaviour>();
            return pb;
        }

        public static void Remove(GameObject go)
        {
            var pb = go.GetComponent<PressBehaviour>();
            if (pb != null) Destroy(pb);
        }

        /// <summary>
        /// pressPower defaults to 0, so only time counts; with pressTime 0.5 the callback gets (go,
        /// true) about half a second after pointer down.
        /// </summary>
        public void Init(Action<GameObject, bool> cb, float pressTime, float pressPower = 0)
        {
            _callBack = cb;
            _pressTimeCondition.Init(pressTime);
            _pressTimeCondition.ResetPress();
            _pressPowerCondition.Init(pressPower);
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            _isInPress = true;
            // This guard stops a running timer from restarting when another pointer-down event
            // arrives during the same press.
            if (!_pressTimeCondition.CheckIsStartPress()) _pressTimeCondition.StartPress();
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            _isInPress = false;
            _pressTimeCondition.ResetPress();
            if (_isPressConditionReady)
            {
                _isPressConditionReady = false;
                if (_callBack != null) _callBack(this.gameObject, _isPressConditionReady);
            }
        }

        private void Update()
        {
            if (!_isInPress) return;
            var isReady = CheckIsPressConditionReady();
            // A press that becomes ready and then drops below the pressure threshold reports false
            // again without being released.
            if (isReady != _isPressConditionReady)
            {
                _isPressConditionReady = isReady;
                if (_callBack != null) _callBack(this.gameObject, _isPressConditionReady);
            }
        }

        private bool CheckIsPressConditionReady()
        {
            return _pressTimeCondition.CheckIsConditionReady() && _pressPowerCondition.CheckIsConditionReady();
        }
    }
}
