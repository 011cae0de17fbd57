/*
 * Compares the first touch's pressure with the threshold; with no touch it uses 0.001, so only
 * thresholds up to 0.001 can pass then.
 */
using UnityEngine;

namespace ElteZo
{
    public class PressPowerCondition
    {
        private float _needPressPower;

        public void Init(float needPressPower) { _needPressPower = needPressPower; }

        public bool CheckIsConditionReady()
        {
            var realPress = Input.touchCount > 0 ? Input.GetTouch(0).pressure : 0.001f;
            return realPress >= _needPressPower;
        }
    }
}
