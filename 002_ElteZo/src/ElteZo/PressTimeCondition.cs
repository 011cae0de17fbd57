/*
 * Measures press duration in real time, unaffected by Time.timeScale; a start time of -1 means not
 * pressed. For example, with a 0.5 second need and a start at 10.0, the condition is ready from
 * 10.5.
 */
using UnityEngine;

namespace ElteZo
{
    public class PressTimeCondition
    {
        private float _needPressTime;
        private float _startTime = -1f;

        public void Init(float needPressTime) { _needPressTime = needPressTime; }

        public void StartPress() { _startTime = Time.realtimeSinceStartup; }

        public void ResetPress() { _startTime = -1f; }

        public bool CheckIsStartPress()
        {
            return _startTime >= 0;
        }
        public bool CheckIsConditionReady()
        {
            if (!CheckIsStartPress())
                return false;
            return Time.realtimeSinceStartup - _startTime >= _needPressTime;
        }

    }
}
